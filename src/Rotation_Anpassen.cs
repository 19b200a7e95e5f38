/*
 * Copies Target's world rotation onto this object each physics step, leaving position as is.
 */
using UnityEngine;

public class Rotation_Anpassen : MonoBehaviour
{
		public Transform Target;
	
		void FixedUpdate ()
		{
				transform.rotation = Target.rotation;
		}
}
