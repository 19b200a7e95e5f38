/*
 * Places the main camera each frame using one of two control sets. On foot (Player.Player_Active
 * 1), it follows Kamera_Pos_Player unless the desk is on. At the desk, Ctrl+1..6 pick the player
 * view, three fixed BG cameras, a free-flying view, or a strafing view aimed at Target. While
 * driving (Einsteigen.Fahrfunktionen_An 1), Shift+F1..F7 pick six Mack mounts or a free view held
 * at Mack_Camera_2's height. Both sets share Camera_Ansicht, and the driving set runs second, so
 * its placement wins when both flags are 1.
 */
using UnityEngine;

public class Kamera : MonoBehaviour
{
		
		public float Kamera_Winkel;
		public float Kamera_Neigung;
		public int Camera_Ansicht = 1;
		public Transform Kamera_Pos_Player;
		public GameObject Spieler;
		
		public Transform Mack_Camera_1;
		public Transform Mack_Camera_1_2;
		public Transform Mack_Camera_1_3;
		public Transform Mack_Camera_2;
		public Transform Mack_Camera_3;
		public Transform Mack_Camera_4;
		public Transform Mack_Camera_5;
		public Transform Mack_Camera_6;
		
		public Transform BG_Camera_1;
		public Transform BG_Camera_2;
		public Transform BG_Camera_3;
	
		public Transform Target;
		
	
	
	
		// Update is called once per frame
		void Update ()
		{
				if (Player.Player_Active == 1) {
						if (Pult_Steuerung_Kasse.Pult_On == 0) {
								transform.position = Kamera_Pos_Player.position;
								transform.rotation = Kamera_Pos_Player.rotation;
								Spieler.active = true;
								// Leaving the desk resets the view to 1, so the next desk session
								// starts in the player view.
								Camera_Ansicht = 1;
						} else {
								if (Input.GetKey ("1") && Input.GetKey ("left ctrl")) {
										Camera_Ansicht = 1;
								}
								if (Input.GetKey ("2") && Input.GetKey ("left ctrl")) {
										Camera_Ansicht = 2;
								}
								if (Input.GetKey ("3") && Input.GetKey ("left ctrl")) {
										Camera_Ansicht = 3;
								}
								if (Input.GetKey ("4") && Input.GetKey ("left ctrl")) {
										Camera_Ansicht = 4;
								}
								if (Input.GetKey ("5") && Input.GetKey ("left ctrl")) {
										Camera_Ansicht = 5;
										// Ctrl+5 levels the tilt but keeps the stored heading
										// Kamera_Winkel, so the free view snaps to that heading at
										// once.
										Kamera_Neigung = 0;
								}
								if (Input.GetKey ("6") && Input.GetKey ("left ctrl")) {
										Camera_Ansicht = 6;
								}
								
								
								if (Camera_Ansicht == 1) {
										transform.position = Kamera_Pos_Player.position;
										transform.rotation = Kamera_Pos_Player.rotation;
										Spieler.active = true;
								} else {
										Spieler.active = false;
								}
								
								
								if (Camera_Ansicht == 2) {
										transform.position = BG_Camera_1.position;
										transform.rotation = BG_Camera_1.rotation;
								}
								
								if (Camera_Ansicht == 3) {
										transform.position = BG_Camera_2.position;
										transform.rotation = BG_Camera_2.rotation;
								}
								
								if (Camera_Ansicht == 4) {
										transform.position = BG_Camera_3.position;
										transform.rotation = BG_Camera_3.rotation;
								}
								
								// Views 5 and 6 set no start position and move on from wherever
								// the previous view left the camera. Turning adds 2 degrees per
								// Update call, and the arrow keys move 4 units per second along
								// the camera's facing.
								if (Camera_Ansicht == 5) {
										if (Input.GetKey ("up")) {
												transform.Translate (0, 0, 4 * Time.deltaTime);
										}
										if (Input.GetKey ("down")) {
												transform.Translate (0, 0, -4 * Time.deltaTime);
										}
										if (Input.GetKey ("left")) {
												Kamera_Winkel -= 2f;
										}
										if (Input.GetKey ("right")) {
												Kamera_Winkel += 2f;
										}
										
										if (Input.GetKey (".")) {
												Kamera_Neigung -= 2f;
										}
										if (Input.GetKey (",")) {
												Kamera_Neigung += 2f;
										}
										// The Euler angles are rebuilt from the stored tilt and
										// heading, so roll is always zero and any earlier rotation
										// is dropped.
										transform.eulerAngles = new Vector3 (Kamera_Neigung, Kamera_Winkel, 0);
								}
								
								if (Camera_Ansicht == 6) {
					
					
										if (Input.GetKey ("up")) {
												transform.Translate (0, 0, 4 * Time.deltaTime);
										}
										if (Input.GetKey ("down")) {
												transform.Translate (0, 0, -4 * Time.deltaTime);
										}
										if (Input.GetKey ("left")) {
												transform.Translate (-4 * Time.deltaTime, 0, 0);
										}
										if (Input.GetKey ("right")) {
												transform.Translate (4 * Time.deltaTime, 0, 0);
										}
					
										// Aiming after moving keeps Target centered, so sideways
										// moves swing the view around it.
										transform.LookAt (Target);
					
								}
						}
				}
		
				if (Einsteigen.Fahrfunktionen_An == 1) {
						if (Input.GetKey ("f1") && Input.GetKey ("left shift")) {
								Camera_Ansicht = 1;
						}
						if (Input.GetKey ("f2") && Input.GetKey ("left shift")) {
								Camera_Ansicht = 2;
						}
						if (Input.GetKey ("f3") && Input.GetKey ("left shift")) {
								Camera_Ansicht = 3;
						}
						if (Input.GetKey ("f4") && Input.GetKey ("left shift")) {
								Camera_Ansicht = 4;
						}
						if (Input.GetKey ("f5") && Input.GetKey ("left shift")) {
								Camera_Ansicht = 5;
						}
						if (Input.GetKey ("f6") && Input.GetKey ("left shift")) {
								Camera_Ansicht = 6;
						}
						if (Input.GetKey ("f7") && Input.GetKey ("left shift")) {
								// Shift+F7 levels the tilt and, like Ctrl+5, keeps the stored
								// heading.
								Camera_Ansicht = 7;
								Kamera_Neigung = 0;
						}
			
						if (Camera_Ansicht == 1) {
				
								// View 1 turns the pivots Mack_Camera_1_2 (yaw) and
								// Mack_Camera_1_3 (pitch) by 1 degree per frame in local space
								// before copying Mack_Camera_1. The copy therefore reflects this
								// frame's turn whenever Mack_Camera_1 moves with those pivots.
								if (Input.GetKey ("left")) {
										Mack_Camera_1_2.Rotate (0, 1, 0);
								}
								if (Input.GetKey ("right")) {
										Mack_Camera_1_2.Rotate (0, -1, 0);
								}
				
								if (Input.GetKey ("up")) {
										Mack_Camera_1_3.Rotate (-1, 0, 0);
								}
								if (Input.GetKey ("down")) {
										Mack_Camera_1_3.Rotate (1, 0, 0);
								}
								
								transform.position = Mack_Camera_1.position;
								transform.rotation = Mack_Camera_1.rotation;
						}
				
						if (Camera_Ansicht == 2) {
								transform.position = Mack_Camera_2.position;
								transform.rotation = Mack_Camera_2.rotation;
						}
				
						if (Camera_Ansicht == 3) {
								transform.position = Mack_Camera_3.position;
								transform.rotation = Mack_Camera_3.rotation;
						}
				
						if (Camera_Ansicht == 4) {
								transform.position = Mack_Camera_4.position;
								transform.rotation = Mack_Camera_4.rotation;
						}
				
						if (Camera_Ansicht == 5) {
								transform.position = Mack_Camera_5.position;
								transform.rotation = Mack_Camera_5.rotation;
						}
				
						if (Camera_Ansicht == 6) {
								transform.position = Mack_Camera_6.position;
								transform.rotation = Mack_Camera_6.rotation;
						}
				
						if (Camera_Ansicht == 7) {
								// The height is reset before moving, so forward moves on a tilted
								// view change height only until the next frame.
								transform.position = new Vector3 (transform.position.x, Mack_Camera_2.position.y, transform.position.z);
								if (Input.GetKey ("up")) {
										transform.Translate (0, 0, 4 * Time.deltaTime);
								}
								if (Input.GetKey ("down")) {
										transform.Translate (0, 0, -4 * Time.deltaTime);
								}
								if (Input.GetKey ("left")) {
										Kamera_Winkel -= 2f;
								}
								if (Input.GetKey ("right")) {
										Kamera_Winkel += 2f;
								}
						
								if (Input.GetKey (".")) {
										Kamera_Neigung -= 2f;
								}
								if (Input.GetKey (",")) {
										Kamera_Neigung += 2f;
								}
								transform.eulerAngles = new Vector3 (Kamera_Neigung, Kamera_Winkel, 0);
						
						}
				}
		
		}
}
