/*
 * Lets the crane hook pick up this part, carry it and release it. Trigger contacts with the
 * KranHaken collider and with a zone tagged like Pos_Ab set the flags that OnGUI uses to offer H
 * (pick up) and Shift+H (release), and FixedUpdate makes a carried part copy Haken's pose. A
 * release inside the zone snaps the part to Pos_Ab and keeps it kinematic, while a release
 * elsewhere hands it to gravity.
 */
using UnityEngine;

public class Kranteile_Wagen_Kette_Physik : MonoBehaviour {


public Transform Pos_Ab;
public GameObject Ketten;
public Collider Haken;

public int Ladung_Aufgenommen;        
public bool Ladung_Aufnehmen_Show ;
public bool Ladung_Ablegen_Show ;
/// <summary>
/// 2 holds the part at Pos_Ab and 1 leaves it to the physics engine; the default of 2 keeps the
/// part at Pos_Ab from the start.
/// </summary>
public int Ablege_Pos = 2;        



void OnTriggerEnter (Collider Enter_Object)
{
	
	
	if (Enter_Object.CompareTag( "KranHaken")) 		{Ladung_Aufnehmen_Show=true;
		 Haken = Enter_Object;}
	
    	       if (Enter_Object.CompareTag( Pos_Ab.tag)) 	{ Ladung_Ablegen_Show=true;	Ablege_Pos = 2;	}

}



void OnTriggerExit ( Collider Exit_Object)

{
    if (Exit_Object.CompareTag( "KranHaken")&&Ladung_Aufgenommen==0) 		{Ladung_Aufnehmen_Show=false;
    Ketten.active=false ;}
    
        if (Exit_Object.CompareTag( Pos_Ab.tag)) 
       {Ladung_Ablegen_Show=false;}
        
       
}





 void FixedUpdate ()
{
    
    
    if (Ladung_Aufgenommen==1)
    {
     transform.position = Haken.transform.position ;
     transform.rotation = Haken.transform.rotation ; 
     
         // Outside the Pos_Ab zone Ablege_Pos becomes 1, so a Shift+H release here lets the part
         // fall freely from where it hangs.
         if(!Ladung_Ablegen_Show)
     {Ablege_Pos = 1 ;   
   if (Input.GetKey ( KeyCode.H) && Input.GetKey ( KeyCode.LeftShift ) )   {Ladung_Aufgenommen=0;  Ketten.active=false;	}
     }
    }
 
    
     if(Ladung_Aufgenommen==0&&Ablege_Pos == 1)
    {
      rigidbody.isKinematic = false;
      rigidbody.useGravity = true;  
    }
         else
            {   rigidbody.isKinematic = true;
      rigidbody.useGravity = false;  }
 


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
	  // Ketten stays on from the first prompt until a release, or until the hook leaves while
	  // nothing is carried.
	  Ketten.active=true;
	  if (Input.GetKey ( KeyCode.H))   {Ladung_Aufgenommen=1 ; Ladung_Aufnehmen_Show=false;  }
     }
     
     
     
       if(Ladung_Aufgenommen==1&&Ladung_Ablegen_Show)
     {
        GUILayout.BeginArea(new Rect(10, 10, 300, 200));
	  GUILayout.Box("Druecke -H- um die Ladung abzulegen!");
	  GUILayout.EndArea();
	  if (Input.GetKey ( KeyCode.H) && Input.GetKey ( KeyCode.LeftShift ) )   {Ladung_Aufgenommen=0;  Ketten.active=false; Ladung_Ablegen_Show=false;
	  if (Ablege_Pos == 2)		{	transform.position = Pos_Ab.position ;
		   		transform.rotation = Pos_Ab.rotation ;
		   	}
	  }
     }
     
 }
			 	
		
		
}
}
