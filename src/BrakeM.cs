/*
 * Finish-line trigger that stops each car as it enters, records its finish time from the race
 * manager's clock and updates the UI. A player hides the gear and question texts and shows the
 * player time. An opponent shows its time, with a shuffled offset added when masterS is set and
 * vsMode is not. Once both have crossed, the race manager's StopRace coroutine starts.
 */
using System;
using UnityEngine;

[Serializable]
public class BrakeM : MonoBehaviour {
	public masterSManager raceM;
	public UImasterS1 ui;
	public Gears_Quest_Script gears;
	public master source;
	
	/// <summary>
	/// Counts crossings by the player and opponent; FinalCheck acts only when it equals exactly 2,
	/// so a third crossing never starts StopRace again.
	/// </summary>
	public int check = 0;
	
	public float[] timeDiffOppo;
	
	public void Start () {
		timeDiffOppo = new[] {-.00656f, -.00354f, -.00354f, -.00414f, -.00525f, -.00425f, -.00362f, -.009346f, -.002432f, -0.003286f, -0.00564f, -0.007174f };

		// Only index 0 is read later, so the shuffle picks one of the twelve negative offsets at
		// random per run.
		ShuffleFloat(timeDiffOppo);
	}
	
	public void OnTriggerEnter ( Collider car ) {
		raceM.ChangeCamSon();
		ui.textBonus.enabled = false;
		
		if (car.CompareTag("Player")) {
			gears.boutChange.SetActive(false);
			
			car.GetComponentInParent<CarScript>().dragF = 0.45f;
			car.GetComponentInParent<CarScript>().VoitureStop();
			car.GetComponent<CarScript>().finalTime = raceM.temps;
			raceM.tmpPl = car.GetComponent<CarScript>().finalTime;
			
			raceM.ShowUI(false);
			gears.mathEnabledText(false);
			gears.Ch2EnabledText(false);
			gears.Ch3EnabledText(false,false,false);
			ui.ShowPLTime(true);
			ui.pauseB.enabled = false;
			
			check++;
			
			FinalCheck();
		}

		if (car.CompareTag("Opposant")) {
			car.GetComponentInParent<CarScript>().dragF = 0.45f;
			car.GetComponentInParent<CarScript>().VoitureStop();
			
			// If neither condition holds, finalTime is not set here, and tmpEn takes whatever the
			// car already holds.
			if (source.masterS == true && source.vsMode == false)
				car.GetComponent<CarScript>().finalTime = raceM.temps + timeDiffOppo[0];
			if (source.masterS == true && source.vsMode == true)
				car.GetComponent<CarScript>().finalTime = raceM.temps;
			
			raceM.tmpEn = car.GetComponent<CarScript>().finalTime;
			
			ui.ShowEnTime(true);
			
			check++;
			
			FinalCheck();
		}
	}
	
	public void FinalCheck () {
		if (check == 2) {
			StartCoroutine(raceM.StopRace());
		}
	}
	
	/// <summary>
	/// Fisher-Yates shuffle done in place; the array passed in is changed and also returned. The
	/// int Random.Range excludes len, so r is always a valid index. An empty array is left
	/// as is.
	/// </summary>
	public float[] ShuffleFloat ( float[] data ) {
		int r;
		
		int len = data.Length;
		
		for (var k = 0; k < len; k++) {
			r = UnityEngine.Random.Range(k,len);
			
			var swap = data[k];
			data[k] = data[r];
			data[r] = swap;
		}
		
		return data;
	}
}
