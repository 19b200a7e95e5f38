/*
 * Handles a crane-carried part with two rest zones, Pos_Auf and Pos_Ab, each paired with two
 * Schrauben objects. Trigger contacts record the hook and which zone the part is in, and OnGUI
 * turns H into a pick-up and Shift+H into a release while Einsteigen.Fahrfunktionen_An is 1. While
 * the part is carried, FixedUpdate makes it follow the hook's position and yaw, hides all four
 * Schrauben objects and lets Shift+P/O tilt it. Once released, it is pinned to the pose of Pos_Auf
 * or Pos_Ab, with only that zone's pair shown.
 */
using UnityEngine;

public class Kranteile_Wagen_Neigen_Schrauben_4 : MonoBehaviour {


public Transform Pos_Auf;
public Transform Pos_Ab;
public Collider Haken;

public GameObject Schrauben_Auf_1;
public GameObject Schrauben_Auf_2;
public GameObject Schrauben_Ab_1;
public GameObject Schrauben_Ab_2;



public int Ladung_Aufgenommen;        
public bool Ladung_Aufnehmen_Show ;
public bool Ladung_Ablegen_Show ;
public int Ablege_Pos = 2;        



void OnTriggerEnter (Collider Enter_Object)
{
	
	
	if (Enter_Object.CompareTag( "KranHaken")) 		{Ladung_Aufnehmen_Show=true;
		 Haken = Enter_Object;}
	
      	 if (Enter_Object.CompareTag( Pos_Auf.tag)) 	{ Ladung_Ablegen_Show=true;	Ablege_Pos = 1;	}
      	       // Entering a zone sets Ablege_Pos, and exiting does not reset it; since OnGUI only
      	       // allows a release inside a zone, Ablege_Pos names the zone where the release
      	       // happens.
      	       if (Enter_Object.CompareTag( Pos_Ab.tag)) 	{ Ladung_Ablegen_Show=true;	Ablege_Pos = 2;	}

}



void OnTriggerExit ( Collider Exit_Object)

{
    if (Exit_Object.CompareTag( "KranHaken")&&Ladung_Aufgenommen==0) 		{Ladung_Aufnehmen_Show=false;}
    
      	 if (Exit_Object.CompareTag( Pos_Auf.tag)) 
        {Ladung_Ablegen_Show=false;}
        if (Exit_Object.CompareTag( Pos_Ab.tag)) 
       {Ladung_Ablegen_Show=false;}
}





 void FixedUpdate ()
{
    
    
    if (Ladung_Aufgenommen==1)
    {
     transform.position = Haken.transform.position ;
     // Only the yaw follows the hook, while x and z keep the part's own angles, so the Shift+P/O
     // tilt below survives each step.
     transform.eulerAngles  = new Vector3(transform.eulerAngles .x,Haken.transform.eulerAngles.y,transform.eulerAngles .z) ; 
             Schrauben_Ab_1.active=false ;
  	Schrauben_Ab_2.active=false ;
  	Schrauben_Auf_1.active=false ;
  	Schrauben_Auf_2.active=false ;
  	
   
   // Shift+P and Shift+O tilt the part about its x axis, as P and O swing the hook, 0.25 degrees
   // per physics step, about 12.5 degrees a second at the default 50 Hz step.
   if (Input.GetKey ( KeyCode.P)&& Input.GetKey ( KeyCode.LeftShift ) )   {transform.Rotate (-0.25f,0.0f,0.0f);;	}
     if (Input.GetKey ( KeyCode.O)&& Input.GetKey ( KeyCode.LeftShift ) )   {transform.Rotate (0.25f,0.0f,0.0f);;		}
    }
 
     // After a release these blocks run on every physics step, holding the part at the chosen
     // zone's pose with only that zone's Schrauben shown; the starting Ablege_Pos of 2 puts the
     // part at Pos_Ab.
     if (Ablege_Pos == 1&&Ladung_Aufgenommen==0)
     	{    	
     	   transform.position = Pos_Auf.position ;
	   transform.rotation = Pos_Auf.rotation ;
	   Schrauben_Auf_1.active=true ;
  	Schrauben_Auf_2.active=true ;
  	Schrauben_Ab_1.active=false ;
  	Schrauben_Ab_2.active=false ;
         }
     if (Ablege_Pos == 2&&Ladung_Aufgenommen==0)
     	{   Schrauben_Ab_1.active=true ;
  	Schrauben_Ab_2.active=true ;
  	Schrauben_Auf_1.active=false ;
  	Schrauben_Auf_2.active=false ;	
     	   transform.position = Pos_Ab.position ;
	   transform.rotation = Pos_Ab.rotation ;
	   
        }
 
} 
 
 
void OnGUI()
 {
     if (Einsteigen.Fahrfunktionen_An==1)
        {
      
      if(Ladung_Aufnehmen_Show&&Ladung_Aufgenommen==0)
     {
        GUILayout.BeginArea(new Rect(10, 10, 300, 200));
	  GUILayout.Box("Druecke -H- um die Ladung aufzunehmen!");
	  GUILayout.EndArea();
	  
	  if (Input.GetKey ( KeyCode.H))   {Ladung_Aufgenommen=1 ; Ladung_Aufnehmen_Show=false;  }
     }
     
     
     
       if(Ladung_Aufgenommen==1&&Ladung_Ablegen_Show)
     {
        GUILayout.BeginArea(new Rect(10, 10, 300, 200));
	  GUILayout.Box("Druecke -H- um die Ladung abzulegen!");
	  GUILayout.EndArea();
	  
	    if (Input.GetKey ( KeyCode.H) && Input.GetKey ( KeyCode.LeftShift ) )   {Ladung_Aufgenommen=0;  Ladung_Ablegen_Show=false;
	  
	  if (Ablege_Pos == 1)		
	  {
	        transform.position = Pos_Auf.position ;
		   	transform.rotation = Pos_Auf.rotation ;
	  }
	  if (Ablege_Pos == 2)
	  {
	         transform.position = Pos_Ab.position ;
		   	transform.rotation = Pos_Ab.rotation ;
	 }

	  }
     }
     
 
						
}
			 		
}
}
