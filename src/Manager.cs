/*
 * Moves the game between scenes 0, 1 and 2 by key presses and debt, and quits on Esc.
 */
using UnityEngine;

public class Manager : MonoBehaviour {
	
void Update(){
	
    if(Application.loadedLevel == 0 && Input.anyKey){
		// Resets debt before each new run.
		debt.debtTotal = 1495;
        Application.LoadLevel(1);
	}
			
	if (Application.loadedLevel == 1 && (debt.debtTotal < 1))	{
				Application.LoadLevel(2);
	}

	
	if(Application.loadedLevel == 2 && Input.anyKey){
        Application.LoadLevel(0);
	}
	
	if(Input.GetButton("Esc")){
		Application.Quit();
	}


}

	void Awake () {
		DontDestroyOnLoad (gameObject);
		}

}
