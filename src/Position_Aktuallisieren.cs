/*
 * Copies Target's world position and rotation onto this object each physics step.
 */
using UnityEngine;

public class Position_Aktuallisieren : MonoBehaviour
{
		public Transform Target;
	
		void FixedUpdate ()
		{
				transform.position = Target.position;
				transform.rotation = Target.rotation;
		}
}
