/*
 * Awake picks the language and starts the matching preload. Start resets shared race flags, stores
 * the sky and background numbers, and about eight seconds later shows Loading and raises goScreen.
 * Update loads scene 1 once goScreen and fetch.gofetch are both true.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;

[System.Serializable]
public class CleanBoolStart : MonoBehaviour
{
	public master source;
	public localisation loc;
	public infoPlayer infoP;
	public saveLoad SaveSys;
	public startFetch fetch;
	public GameObject Loading;
	public AudioSource sonValnetra;
	public AudioSource sonQC;
	public string[] m_message;
	public bool goScreen;
	public Text savoir;
	public Text loadingFR;
	public Text loadingENG;

	/// <summary>
	/// Runs before Start, so loc.langue is already set when LocText and the toast use it as an
	/// index.
	/// </summary>
	public void Awake ()
	{
		definirLangage();
	}

	public virtual IEnumerator  Start ()
	{
		Application.targetFrameRate = 30;
		
		Time.fixedDeltaTime = 1;
		goScreen = false;
		Loading.SetActive(false);
		LocText();
		source.regulier = false;
		source.masterS = false;
		source.restart = false;
		source.returnFromRace = false;
		source.vsMode = false;
		infoP.interXp = false;
		infoP.cielNB = 4;
		infoP.bgNB = 5;
		PlayerPrefs.SetInt("cielNB", infoP.cielNB);
		PlayerPrefs.SetInt("bgNB", infoP.bgNB);
		PlayerPrefsX.SetBool("vsMode", source.vsMode);
		yield return new WaitForSeconds(4);
		source.returnFromRace = false;
		yield return new WaitForSeconds (4);
		source.returnFromRace = false;
		Loading.SetActive(true);
		yield return new WaitForSeconds(0.05f);
		goScreen = true;
	}

	public virtual void ShowLongDurationToast ()
	{
		NPBinding.UI.ShowToast(m_message[loc.langue], eToastMessageLength.LONG);
	}

	public virtual void  Update ()
	{
		// The check repeats every frame, so the unload, toast and load run on each frame that both
		// flags are true.
		if ((goScreen == true) && (fetch.gofetch == true)){
			Resources.UnloadUnusedAssets();
			ShowLongDurationToast();
			Application.LoadLevel(1);
		}
	}

	public virtual void definirLangage ()
	{
		// French gets index 0 and the French preload, and every other system language gets index
		// 1. So m_message and locSavoir each need both entries.
		if (Application.systemLanguage == SystemLanguage.French){
			loc.langue = 0;
			StartCoroutine(fetch.PreLoadFR());
			loadingENG.enabled = false;
		}
		else {
			loc.langue = 1;
			StartCoroutine(fetch.PreLoadENG());
			loadingFR.enabled = false;
		}
	}

	public virtual void LocText ()
	{
		savoir.text = loc.locTextRegles.locSavoir[loc.langue];
	}
}
