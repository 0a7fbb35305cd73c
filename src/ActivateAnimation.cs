using UnityEngine;

public class ActivateAnimation : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void StopAnimation()
    {
        print("INS");
        GetComponent<Animator>().speed = 0;
    }
    public void RunAnimation()
    {
        GetComponent<Animator>().enabled = true;
    }
    private void OnTriggerEnter(Collider col)
    {

        print(col.gameObject.tag);
        // "Untagged" lets any object without a tag start the animation too.
        if (col.gameObject.tag == "Untagged" || col.gameObject.tag == "car" || col.gameObject.tag == "Player")
        {
            // Called by name after two seconds; every entry queues its own call.
            Invoke("RunAnimation", 2f);

        }
    }
}
