// Stand-in for the Final IK asset (RootMotion.FinalIK): the full-body biped IK component keeps its
// hand effectors' targets and weights. It does not solve.
using UnityEngine;

namespace RootMotion.FinalIK
{
	public class IKEffector
	{
		public Vector3 position, positionOffset;
		public Quaternion rotation = Quaternion.identity;
		public float positionWeight, rotationWeight, maintainRelativePositionWeight;
	}

	public class IKSolverFullBodyBiped
	{
		public IKEffector leftHandEffector = new IKEffector(), rightHandEffector = new IKEffector();
	}

	public class FullBodyBipedIK : MonoBehaviour
	{
		public IKSolverFullBodyBiped solver = new IKSolverFullBodyBiped();
	}
}
