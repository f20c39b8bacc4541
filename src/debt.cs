using UnityEngine;
using System.Collections;

public class debt : MonoBehaviour {
	
	/// <summary>
	/// Static, so the value persists across scene loads.
	/// </summary>
	public static float debtTotal = 1495;
	public GUIText guiDebt;
	
	public bool addDebt = true;

	void OnGUI () {
		guiDebt.text = "Debt: " + debtTotal;
		}

	void Update () {
		if (addDebt) {
			// Adds 5 every 2 seconds, 2.5 per second, while this object exists.
			debtTotal += 5;
			addDebt = false;
			StartCoroutine(DebtRecount());
			}
		}
		
	IEnumerator DebtRecount () {
			yield return new WaitForSeconds (2);
			addDebt = true;
			}
	
}
