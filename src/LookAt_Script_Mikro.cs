/*
 * Turns this object toward LookAtTarget each physics step, then keeps only the yaw so it stays
 * level.
 */
using UnityEngine;

public class LookAt_Script_Mikro : MonoBehaviour
{
		public Transform LookAtTarget;
	
		void FixedUpdate ()
		{
				transform.LookAt (LookAtTarget, transform.up);
				transform.localEulerAngles = new Vector3 (0, transform.localEulerAngles.y, 0);
		}
}
