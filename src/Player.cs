/*
 * Walks the player with WASD when Pult_Active is 0 and with the arrow keys when it is 1. It moves
 * 5 units per second and turns 2 degrees per Update call around the world y axis. TreppenSteigen
 * then runs every frame so the body can climb steps.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
		public static int Player_Active = 1;
		public float Player_Winkel;
		public static int Pult_Active;
	
		void Update ()
		{
				if (Player_Active == 1 && Pult_Active == 0) {
						if (Input.GetKey ("w")) {
								transform.Translate (0, 0, 5 * Time.deltaTime);
						}
						if (Input.GetKey ("s")) {
								transform.Translate (0, 0, -5 * Time.deltaTime);
						}
						if (Input.GetKey ("a")) {
								Player_Winkel -= 2f;
						}
						if (Input.GetKey ("d")) {
								Player_Winkel += 2f;
						}
				
						transform.eulerAngles = new Vector3 (0, Player_Winkel, 0);
			
				}
				if (Player_Active == 1 && Pult_Active == 1) {
						if (Input.GetKey ("up")) {
								transform.Translate (0, 0, 5 * Time.deltaTime);
						}
						if (Input.GetKey ("down")) {
								transform.Translate (0, 0, -5 * Time.deltaTime);
						}
						if (Input.GetKey ("left")) {
								Player_Winkel -= 2f;
						}
						if (Input.GetKey ("right")) {
								Player_Winkel += 2f;
						}
				
						transform.eulerAngles = new Vector3 (0, Player_Winkel, 0);
			
				}
				TreppenSteigen ();
		}
	
		void TreppenSteigen ()
		{
				RaycastHit Hit;
				// The ray reaches 0.7 straight down. Ground nearer than 0.6 adds upward velocity
				// of 100 per second, and no ground subtracts the same. A hit between 0.6 and 0.7
				// leaves velocity alone.
				if (Physics.Raycast (transform.position, -Vector3.up, out Hit, 0.7f)) {
						if (Hit.distance < 0.59999996f) {
								rigidbody.velocity = rigidbody.velocity + Vector3.up * 100 * Time.deltaTime;
						}
			
				} else {
						rigidbody.velocity = rigidbody.velocity + -Vector3.up * 100 * Time.deltaTime;
				}
				Debug.DrawRay (transform.position, -Vector3.up * 0.7f, Color.red);
		}
	
}
