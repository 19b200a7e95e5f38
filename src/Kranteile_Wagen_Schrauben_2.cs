/*
 * Lets the crane hook lift this part and set it down in one of two zones, Pos_Auf or Pos_Ab, each
 * with its own Schrauben object. Trigger contacts note the hook and the zone entered, and OnGUI
 * turns H into a pick-up and Shift+H inside a zone into a release. FixedUpdate makes a carried
 * part copy the hook's pose. Once the part is released, it holds it at the zone named by
 * Ablege_Pos and shows only that zone's Schrauben object.
 */
using UnityEngine;

public class Kranteile_Wagen_Schrauben_2 : MonoBehaviour {


public Transform Pos_Auf;
public Transform Pos_Ab;
public GameObject Schrauben_Auf;
public GameObject Schrauben_Ab;
public Collider Haken;

public int Ladung_Aufgenommen;        
public bool Ladung_Aufnehmen_Show ;
public bool Ladung_Ablegen_Show ;
public int Ablege_Pos = 2;        



void OnTriggerEnter (Collider Enter_Object)
{
	
	
	if (Enter_Object.CompareTag( "KranHaken")) 		{Ladung_Aufnehmen_Show=true;
		 Haken = Enter_Object;}
	
      	 if (Enter_Object.CompareTag( Pos_Auf.tag)) 	{ Ladung_Ablegen_Show=true;	Ablege_Pos = 1;	}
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
    
    
    // The Schrauben objects need no handling here, because both checks below also test
    // Ladung_Aufgenommen==0, so their else branches hide both objects while the part is carried.
    if (Ladung_Aufgenommen==1)
    {
     transform.position = Haken.transform.position ;
     transform.rotation = Haken.transform.rotation ; 
            
 
   
    }
   
     // Example: after a release in Pos_Auf, Ablege_Pos is 1, so Schrauben_Auf shows and the second
     // check's else branch hides Schrauben_Ab.
     if (Ablege_Pos == 1&&Ladung_Aufgenommen==0)
     	{
     	   transform.position = Pos_Auf.position ;
	   transform.rotation = Pos_Auf.rotation ;
	   Schrauben_Auf.active=true ;
        }
        else  {Schrauben_Auf.active=false ;}
     if (Ablege_Pos == 2&&Ladung_Aufgenommen==0)
     	{
     	   transform.position = Pos_Ab.position ;
	   transform.rotation = Pos_Ab.rotation ;
	   Schrauben_Ab.active=true ;
   }
        else  {Schrauben_Ab.active=false ;}
 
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
	   transform.rotation = Pos_Auf.rotation;}
	  if (Ablege_Pos == 2)		{
	         transform.position = Pos_Ab.position ;
		   	transform.rotation = Pos_Ab.rotation ;}
		   	
	  }
     }
     
 
								
}
			 
}
}
