/*
 * On each left click, casts a ray from the main camera through the mouse position. Moves this
 * object to the first hit point, raised by surfaceOffset units along the surface normal, then
 * sends "SetTarget" with this transform to setTargetOn if one is assigned. Clicks that hit no
 * collider do nothing.
 */
using UnityEngine;




namespace UnityStandardAssets.SceneUtils
{
    public class PlaceTargetWithMouse : MonoBehaviour
    {
        public GameObject setTargetOn;           //具体的TargetObject
        public float surfaceOffset = 1.5f;


        // Update is called once per frame
        void Update()
        {
            if (Input.GetMouseButtonDown (0))
            {
                var cam = Camera.main;

                Ray ray = cam.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast (ray, out hit))
                {
                    transform.position = hit.point + hit.normal*surfaceOffset;                  //返回射线与碰撞器相交的第一个碰撞对象。
                    if (setTargetOn != null)
                        setTargetOn.SendMessage("SetTarget", transform);
                }
            }
        }
    }
}
