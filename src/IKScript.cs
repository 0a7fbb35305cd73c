/*
 * Each frame, after animation, pins the FullBodyBipedIK hand effectors to two transforms at full
 * position and rotation weight. RH drives the left-hand effector and LH drives the right-hand one.
 */
using UnityEngine;
using RootMotion.FinalIK;


public class IKScript : MonoBehaviour
{
    public FullBodyBipedIK ik;
    public Transform RH;
    public Transform LH;
    public Transform RHS;
    public Transform LHS;
    
    /// <summary>
    /// LateUpdate runs after the Animator has posed the body, so these targets replace the animated
    /// hand pose for this frame's solve.
    /// </summary>
    void LateUpdate()
    {
        ik.solver.leftHandEffector.position = RH.transform.position;
        ik.solver.leftHandEffector.rotation = RH.transform.rotation;
        ik.solver.leftHandEffector.positionWeight = 1.0f;
        ik.solver.leftHandEffector.rotationWeight = 1.0f;
        ik.solver.leftHandEffector.positionOffset += RH.transform.position;


        ik.solver.rightHandEffector.position = LH.transform.position;
        ik.solver.rightHandEffector.rotation = LH.transform.rotation;
        ik.solver.rightHandEffector.positionWeight = 1.0f;
        ik.solver.rightHandEffector.rotationWeight = 1.0f;
        ik.solver.rightHandEffector.positionOffset += LH.transform.position;
        ik.solver.rightHandEffector.maintainRelativePositionWeight = 1.0f;
    }
}
