using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Circuit selection button; loadNumb is the course index set in the editor for this button.
/// </summary>
[Serializable]
public class uiCircuitSel : MonoBehaviour {
	public master source;
	
	public Image imagePanel;
	public Image imageBarre;
	
	//---implementer dans l'éditeur
	public Text textCircuitSel;
	public Text textPrix;
	public Image imageSousPos;
	public Image imageDone;
	public Text textPos;
	
	public int loadNumb;

	
	/// <summary>
	/// Parameterless entry point so an inspector button event can select this circuit.
	/// </summary>
	public void SetCourse () {
		SetCurrentCourse(loadNumb);
	}
	
	/// <summary>
	/// Disabled first so a second click cannot select the course again.
	/// </summary>
	public void SetCurrentCourse ( int course ) {
		GetComponent<Button>().interactable = false;

		// The regular series branch runs first; when regulier is true it clears masterS, so the
		// master series branch below is skipped.
		if (source.regulier == true) {
		 		source.currentCourse = course;
				source.regulier = true;
				source.masterS = false;
		 	}

		 	// Only reached when regulier was false on entry; if both flags are false, nothing
		 	// changes but the flags are still saved.
		 	if (source.masterS == true) {
		 		source.currentCourseMS = course;
				source.regulier = false;
				source.masterS = true;
		 	}

		 	// Both flags and both course indices are saved so the choice survives a restart.
		 	PlayerPrefsX.SetBool("regulier",source.regulier);
		 	PlayerPrefsX.SetBool("masterS",source.masterS);
		 	// The race level reads the course back from these keys.
		 	PlayerPrefs.SetInt("currentCourse",source.currentCourse);
		 	PlayerPrefs.SetInt("currentCourseMS",source.currentCourseMS);
	}
}
