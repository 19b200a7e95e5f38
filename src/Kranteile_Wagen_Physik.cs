/*
 * Lets the crane hook pick up this part and either put it back at Pos_Ab or drop it. OnGUI, active
 * while Einsteigen.Fahrfunktionen_An is 1, turns H near the KranHaken collider into a pick-up and
 * Shift+H inside the Pos_Ab zone into a snap to Pos_Ab. FixedUpdate makes a carried part copy the
 * hook's pose and switches the rigidbody between kinematic and gravity-driven.
 */
using UnityEngine;

public class Kranteile_Wagen_Physik : MonoBehaviour {


public Transform Pos_Ab;
public Collider Haken;

public int Ladung_Aufgenommen;        
public bool Ladung_Aufnehmen_Show ;
public bool Ladung_Ablegen_Show ;
public int Ablege_Pos = 2;        



void OnTriggerEnter (Collider Enter_Object)
{
	
	
	if (Enter_Object.CompareTag( "KranHaken")) 		{Ladung_Aufnehmen_Show=true;
		 Haken = Enter_Object;}
	
    	       if (Enter_Object.CompareTag( Pos_Ab.tag)) 	{ Ladung_Ablegen_Show=true;	Ablege_Pos = 2;	}

}



void OnTriggerExit ( Collider Exit_Object)

{
    if (Exit_Object.CompareTag( "KranHaken")&&Ladung_Aufgenommen==0) 		{Ladung_Aufnehmen_Show=false;}
    
        if (Exit_Object.CompareTag( Pos_Ab.tag)) 
       {Ladung_Ablegen_Show=false;}
        
       
}





 void FixedUpdate ()
{
    
    
    if (Ladung_Aufgenommen==1)
    {
     transform.position = Haken.transform.position ;
     transform.rotation = Haken.transform.rotation ; 
     
         // Outside the zone Ablege_Pos becomes 1, and Shift+H here releases the part where it
         // hangs, so gravity takes it.
         if(!Ladung_Ablegen_Show)
     {Ablege_Pos = 1 ;   
   if (Input.GetKey ( KeyCode.H) && Input.GetKey ( KeyCode.LeftShift ) )   {Ladung_Aufgenommen=0 ;	}
     }
    }
 
    
     // Only a free release (not carried, Ablege_Pos 1) runs physics; carrying the part or resting
     // it at Pos_Ab keeps the body kinematic, so the direct transform writes place it.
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
	  
	  if (Input.GetKey ( KeyCode.H))   {Ladung_Aufgenommen=1 ; Ladung_Aufnehmen_Show=false;  }
     }
     
     
     
       if(Ladung_Aufgenommen==1&&Ladung_Ablegen_Show)
     {
        GUILayout.BeginArea(new Rect(10, 10, 300, 200));
	  GUILayout.Box("Druecke -H- um die Ladung abzulegen!");
	  GUILayout.EndArea();
	  
	    if (Input.GetKey ( KeyCode.H) && Input.GetKey ( KeyCode.LeftShift ) )   {Ladung_Aufgenommen=0;  Ladung_Ablegen_Show=false;
	  
	  
	  if (Ablege_Pos == 2)		{
	         transform.position = Pos_Ab.position ;
		   	transform.rotation = Pos_Ab.rotation ;
		   	}
		   	
	  }
     }
     
 
	
}
}
}
