/*
 * Moves a part between the crane hook and two rest zones, Pos_Auf and Pos_Ab. Trigger contacts
 * note the hook and the zone entered, and OnGUI offers H to pick up and Shift+H to release, but
 * only inside a zone. While the part is carried, FixedUpdate copies the hook's pose and hides
 * Schrauben. Otherwise it shows Schrauben and holds the part at the pose of the zone in
 * Ablege_Pos.
 */
using UnityEngine;

public class Kranteile_Wagen_Schrauben_1 : MonoBehaviour {


public Transform Pos_Auf;
public Transform Pos_Ab;
public GameObject Schrauben;
public Collider Haken;

public int Ladung_Aufgenommen;        
public bool Ladung_Aufnehmen_Show ;
public bool Ladung_Ablegen_Show ;
/// <summary>
/// 1 selects Pos_Auf and 2 selects Pos_Ab; the value keeps the last zone entered, and the default
/// of 2 places the part at Pos_Ab until it is first picked up.
/// </summary>
public int Ablege_Pos = 2;        



void OnTriggerEnter (Collider Enter_Object)
{
	
	
	if (Enter_Object.CompareTag( "KranHaken")) 		{Ladung_Aufnehmen_Show=true;
		 Haken = Enter_Object;}
	
      	 if (Enter_Object.CompareTag( Pos_Auf.tag)) 	{ Ladung_Ablegen_Show=true;	Ablege_Pos = 1;	}
      	       // If one contact is tagged like both zones, the Pos_Ab check runs last and wins.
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
     transform.rotation = Haken.transform.rotation ; 
             Schrauben.active=false ;
 
   
    }
    else{Schrauben.active=true ;}
 
     if (Ablege_Pos == 1&&Ladung_Aufgenommen==0)
     	{
     	   transform.position = Pos_Auf.position ;
	   transform.rotation = Pos_Auf.rotation ;
	   
        }
     if (Ablege_Pos == 2&&Ladung_Aufgenommen==0)
     	{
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
	  
	    // The next FixedUpdate does the same snap; doing it here moves the part within the release
	    // frame itself.
	    if (Ablege_Pos == 1)		
     	{
     	   transform.position = Pos_Auf.position ;
	   transform.rotation = Pos_Auf.rotation;}
	  if (Ablege_Pos == 2)		{
	         transform.position = Pos_Ab.position ;
		   	transform.rotation = Pos_Ab.rotation ;
		   	}
		   	
	  }
     }
     
 
	
}
}
}
