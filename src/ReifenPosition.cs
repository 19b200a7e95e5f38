/*
 * Puts a wheel model where its WheelCollider meets the ground. On a hit within radius plus
 * suspension, the center sits one radius above the hit point. Otherwise it hangs at full
 * suspension travel below the collider.
 */
using UnityEngine;

public class ReifenPosition : MonoBehaviour
{
		public WheelCollider WheelColliderReifen;
		RaycastHit Hit;
		Vector3 PositionNeu;
	
		void FixedUpdate ()
		{
				if (Physics.Raycast (WheelColliderReifen.transform.position, -WheelColliderReifen.transform.up, out Hit, WheelColliderReifen.radius + WheelColliderReifen.suspensionDistance)) {
						PositionNeu = (Hit.point + WheelColliderReifen.transform.up * WheelColliderReifen.radius);
				} else {
						PositionNeu = WheelColliderReifen.transform.position - WheelColliderReifen.transform.up * WheelColliderReifen.suspensionDistance;
				}
				transform.position = PositionNeu;
		}

}
