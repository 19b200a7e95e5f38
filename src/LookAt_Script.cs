/*
 * Turns this object toward LookAtTarget each physics step, using its own up axis as the up hint.
 */
using UnityEngine;

public class LookAt_Script : MonoBehaviour
{
		public Transform LookAtTarget;
	
		void FixedUpdate ()
		{
				transform.LookAt (LookAtTarget, transform.up);
		}
}
