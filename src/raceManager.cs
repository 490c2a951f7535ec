/*
 * Sets up and runs one race scene. Awake hides every hideStuff object; Start fixes timing and
 * audio, loads XP, recolours car meshes by shifting UVs, then starts LoadStart, which picks one of
 * three setups from info and source.pMode/masterS. Each setup places and tunes cars[0] as player
 * and, outside master mode, cars[1] as opponent, then toggles UI by index and usually calls
 * StartRace to enable the car scripts and zero the timers. StopRace writes XP and finish times
 * into source and loads scene 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class raceManager : MonoBehaviour {
	
	public hubTextes hub;
	public master source;
	public infoPlayer infoP;
	public Countdown countText;
	public Gears_Quest_Script gears;
	public CarScript player;
	public audioGestion sonGestion;
	public UI_elements ui;
	public grilleDep grilleD;
	public localisation locQuit;
	public saveLoad saveSys;
	
	public Transform qualPos;
	public GameObject triggerStartPos;
	public Text decompte;
	
	/// <summary>
	/// Copied into gears.chiffre during Start.
	/// </summary>
	public int raceChiffre;
	
	/// <summary>
	/// Running average updated by MoyenneShift; starts at 3 seconds.
	/// </summary>
	public float moyenne = 3;
	public float precTime;
	
	/// <summary>
	/// Seconds since StartRace last reset it, advanced in Update.
	/// </summary>
	public float temps = 0.01f;
	/// <summary>
	/// inMax and outMax are copied into vIN and vOUT of both cars by LoadStart.
	/// </summary>
	public float inMax;
	public float outMax;
	
	/// <summary>
	/// Addressed by fixed indices up to 20, so at least 21 entries are needed, all non-null for
	/// Hide.
	/// </summary>
	public GameObject[] hideStuff;
	public GameObject[] cameras;
	public GameObject[] cars;
	/// <summary>
	/// SetColors shifts UVs of every entry except the last.
	/// </summary>
	public GameObject[] carsMat;
	public GameObject cirPubOFF;
	
	/// <summary>
	/// Slot in source.tempsListeR that receives the opponent's time; parsed from hub.infoPiste[11]
	/// outside pMode, otherwise left at its Inspector value.
	/// </summary>
	public int select;

    List<Color> couleurs = new List<Color>();
	/// <summary>
	/// Sixteen UV offsets filled once by Vector2CollAdd and indexed by SetColors.
	/// </summary>
	List<Vector2> vectCol = new List<Vector2>();
	
	/// <summary>
	/// 0 selects the first-course setup in LoadStart, 1 or more the regular setup.
	/// </summary>
	public int info;
	
	public Sprite CourseSprite;
	
	public void Awake () {		
		Hide();
	}

	public void Start (){
		// Restores a normal timeScale and sets 30 fps with a 0.04 s physics step, 25 physics
		// updates per second.
		Time.timeScale = 1;
		Application.targetFrameRate = 30;
		Time.fixedDeltaTime = 0.04f;
		AudioListener.volume = 1;
		AudioListener.pause = false;
		
		infoP.xpPoints = PlayerPrefs.GetInt("xpPoints");
		ui.Experience();
		
		// Must be set before LoadStart starts, because the coroutine reads info synchronously up
		// to its first yield.
		info = source.currentCourse;
		// vectCol has to be filled before SetColors indexes it.
		Vector2CollAdd();
		SetColors();
		countText.StartOff();
		countText.enabled = false;
		ui.ColorAdd();
		StartCoroutine(LoadStart());
		gears.chiffre = raceChiffre;
		// Runs after LoadStart's synchronous part, so it turns cirPubOFF back off after the
		// course-0 and master setups activated it.
		cirPubOFF.SetActive(false);
		CleanTempsListeR();
	
		// Also runs after LoadStart's first part; outside pMode cars[1] is reactivated and select
		// is read, while in pMode the opponent stays inactive. int.Parse throws if the entry is
		// not an integer.
		cars[1].SetActive(false);
		if (!source.pMode){
			select = int.Parse(hub.infoPiste[11]);
			cars[1].SetActive(true);
		}

	}

	public void Update (){
		temps += Time.deltaTime;
		precTime += Time.deltaTime;
	}
	
	public virtual void MoyenneShift (){
		// Averages the old value with the time since the last call; for example 3 and 5 give 4, so
		// cars[1] gets a moyenneSHIFT of 5.5.
		moyenne = (moyenne + precTime) / 2;
		cars[1].GetComponent<CarScript>().moyenneSHIFT = moyenne + 1.5f;
		precTime = 0;
	}
	
	/// <summary>
	/// Sets both the object and its CarScript, so a car turned back on still needs its script
	/// enabled separately.
	/// </summary>
	public virtual void CarInact (bool info){
		for (var i = 0; i < cars.Length; i++){
			cars[i].SetActive(info);
			cars[i].GetComponent<CarScript>().enabled = info;
		}
	}

	public virtual IEnumerator LoadStart(){
	
		// No yield in this branch, so it finishes inside Start's StartCoroutine call; it does not
		// call StartRace.
		if (info == 0 && !source.pMode){
			cirPubOFF.SetActive(true);
			source.regulier = true;
			cameras[0].SetActive(false);
			hideStuff[7].SetActive(true);
			hideStuff[8].SetActive(true);
			hideStuff[13].SetActive(true);
			hideStuff[18].SetActive(false);

			cars[0].tag = "Player";
			cars[0].GetComponent<CarScript>().aIQualf = true;
			cars[0].GetComponent<CarScript>().AIon = false;
			cars[0].GetComponent<CarScript>().vIN = inMax;
			cars[0].GetComponent<CarScript>().vOUT = outMax;
			cars[0].GetComponent<CarScript>().forceM = 0.5f;
			
			cars[1].tag = "Opposant";
			cars[1].GetComponent<CarScript>().vIN = inMax;
			cars[1].GetComponent<CarScript>().vOUT = outMax;
			cars[1].GetComponent<CarScript>().forceM = 0.5f;
			cars[1].SetActive(true);
			
			saveSys.SaveInfoPlayer();
			
			sonGestion.StartCarRegTut();
		}

	
		// MASTER SET UP
		if (source.pMode == true && source.masterS){
			source.masterS = true;
			
			cars[0].tag = "Player";
			cars[0].GetComponent<CarScript>().aIQualf = true;
			cars[0].GetComponent<CarScript>().AIon = false;
			cars[0].GetComponent<CarScript>().vIN = inMax;
			cars[0].GetComponent<CarScript>().vOUT = outMax;
			cars[0].GetComponent<CarScript>().forceM = 0.5f;
		
			
			ui.pModeT.SetActive(true);
			hideStuff[19].SetActive(true);
			hideStuff[20].SetActive(true);
			
			ui.butSuivantR.GetComponent<Button>().image.overrideSprite = CourseSprite;
			// Adds one more listener each time this branch runs; a click calls EndLoad.
			ui.butSuivantR.GetComponent<Button>().onClick.AddListener(()=>{EndLoad();});
			ui.butSuivantR.GetComponentInChildren<Text>().text = locQuit.locTextGeneral.locCourse[locQuit.langue];
			
			hideStuff[7].SetActive(true);
			hideStuff[10].SetActive(true);
			hideStuff[11].SetActive(true);
			hideStuff[12].SetActive(true);

			gears.questON = true;
			gears.AudioON(gears.sonGear);
	
			cameras[0].SetActive(false);
			cameras[1].SetActive(true);
	
			ui.TextPret.enabled = true;
			cirPubOFF.SetActive(true);
			
			// StartRace runs to its 0.5 s wait, then enables cars[0] and deactivates cars[1] in
			// master mode.
			StartCoroutine(StartRace());

			// Timeline: after 2 s the button and a 5-second countdown appear; 3 s later the
			// overlays hide.
			yield return new WaitForSeconds(2);
			
			ui.butSuivantR.SetActive(true);
			countText.enabled = true;
			countText.timer = 5;
			gears.AudioOFF(gears.sonCarLoop);
			
			yield return new WaitForSeconds(3);
			
			ui.pModeT.SetActive(false);
			hideStuff[19].SetActive(false);
			hideStuff[20].SetActive(false);
		}



		// When pMode is on but masterS is off, or info is negative outside pMode, none of the
		// three branches runs.
		if (info >= 1 && !source.pMode){
		
			source.regulier = true;
			hideStuff[5].SetActive(true);
			hideStuff[19].SetActive(true);
			gears.questON = true;
			source.tempsToListeQ.Clear();
			
			ui.boutMiniB.interactable = true;
			
			ui.butSuivantR.SetActive(false);
			cameras[1].SetActive(false);
	
			for (var i = 0; i < source.tempsListeR.Count; i++) source.tempsListeR[i] = 0;

			// Turns every car off; cars[0] is reactivated only to be placed on grid slot 2, and
			// its CarScript is switched off again so it stays still until StartRace enables it.
			CarInact(false);
			
			cars[0].SetActive(true);
			cars[0].tag = "Player";
			cars[0].GetComponent<CarScript>().enabled = true;
			cars[0].GetComponent<CarScript>().aIQualf = true;
			cars[0].GetComponent<CarScript>().AIon = false;
			
			cars[0].transform.position = grilleD.grilleDepList[2].position;
			cars[0].transform.rotation = grilleD.grilleDepList[2].rotation;
			cars[0].GetComponent<CarScript>().enabled = false;
			cars[0].GetComponent<CarScript>().vIN = inMax;
			cars[0].GetComponent<CarScript>().vOUT = outMax;
			cars[0].GetComponent<CarScript>().forceM = 0.5f;
			
	
			cars[1].SetActive(true);
			cars[1].tag = "Opposant";
			// cars[1] keeps the CarScript disabled by CarInact until StartRace re-enables it.
			cars[1].transform.position = grilleD.grilleDepList[1].position;
			cars[1].transform.rotation = grilleD.grilleDepList[1].rotation;
			cars[1].GetComponent<CarScript>().vIN = inMax;
			cars[1].GetComponent<CarScript>().vOUT = outMax;
			cars[1].GetComponent<CarScript>().forceM = 0.5f;
			
			// Waits 4 s, fades out over 2 s, shows the HUD and countdown, starts the race, then
			// shows cirPubOFF 2 s later.
			yield return new WaitForSeconds(4);
			
			StartCoroutine(ui.FadeOUT(true));

			yield return new WaitForSeconds(2);
			
			hideStuff[18].SetActive(true);
			hideStuff[5].SetActive(false);
			hideStuff[19].SetActive(false);
			hideStuff[4].SetActive(true);

			countText.enabled = true;
			countText.timer = 5;
			gears.AudioON(gears.sonGear);
			
			cameras[0].SetActive(false);
			cameras[1].SetActive(true);
			ui.TextPret.enabled = true;
			
			StartCoroutine(StartRace());
			yield return new WaitForSeconds(2);
			cirPubOFF.SetActive(true);
			gears.AudioOFF(gears.sonCarLoop);
		}
	}

	public virtual void Hide (){
		for (var i = 0; i < hideStuff.Length; i++) hideStuff[i].SetActive(false);
	}

	public virtual void infoCurRace (){
		// Every call while the lap counter is 2 starts another finalLap coroutine.
		if (cars[0].GetComponent<CarScript>().currentCarTour == 2){
			StartCoroutine(ui.finalLap());
			ui.finalT = true;
		}
		if (cars[0].GetComponent<CarScript>().currentCarTour == 3){
			
			
		}
	}
	
	public virtual IEnumerator StartRace(){
		
		Resources.UnloadUnusedAssets();
		sonGestion.StartCarReg();
		gears.MiniBVisuel(1);
		hideStuff[6].SetActive(true);
		hideStuff[8].SetActive(true);
		hideStuff[10].SetActive(true);
		hideStuff[11].SetActive(true);
		hideStuff[12].SetActive(true);

		source.mauvaiseRep.Clear();

		ui.GetComponent<UI_elements>().enabled = true;

		// Timers are zeroed only after the cars are enabled, so temps counts from the moment they
		// can drive.
		yield return new WaitForSeconds(0.5f);
		
		cars[0].GetComponent<CarScript>().enabled = true;
		if (!source.pMode && !source.masterS) cars[1].GetComponent<CarScript>().enabled = true;
		
		if (source.pMode == true && source.masterS == true) cars[1].SetActive(false);
		
		temps = 0;
		precTime = 0;	
	}
	
	public virtual void CleanTempsListeR (){
		// Zeroes slots 0 to 7, so source.tempsListeR needs at least eight entries.
		for (var i = 0; i < 8; i++) source.tempsListeR[i] = 0;
	}
	public virtual IEnumerator StopRace(){
	
		sonGestion.FinMSPre();
		ui.fin = true;
		ui.nbTours.text = "-";
		ui.nbToursImage.enabled = false;

		gears.CloseQuest();
		hideStuff[9].SetActive(false);
		hideStuff[10].SetActive(false);
		hideStuff[11].SetActive(false);
		hideStuff[12].SetActive(false);
		hideStuff[13].SetActive(false);
		hideStuff[14].SetActive(false);
		
		ui.Fleches(false ,false);
		yield return new WaitForSeconds(1);

		// Appends this race's lap times to source.tempsToListeQ, which the regular setup cleared.
		for (var i = 0; i < ui.lapTime.Count; i++) source.tempsToListeQ.Add(ui.lapTime[i]);

		ui.FadeOUTRace(true);
		source.returnFromRace = true;

		Resources.UnloadUnusedAssets();
		yield return new WaitForSeconds(2);

		PlayerPrefs.SetInt("xpPoints", infoP.xpPoints);
		// Slot 7 holds the player's time; if select is also 7, the opponent's time overwrites it.
		source.tempsListeR[7] = cars[0].GetComponent<CarScript>().finalTime;
		source.tempsListeR[select] = cars[1].GetComponent<CarScript>().finalTime;
		// An opponent time of 0 is stored as 4.567 instead.
		if (cars[1].GetComponent<CarScript>().finalTime == 0) source.tempsListeR[select] = cars[1].GetComponent<CarScript>().finalTime + 4.567f;

		// Loads the scene at build index 1.
		Application.LoadLevel(1);
	}

	public virtual void Vector2CollAdd (){
		// Index order: entries 0-7 are rows 0 and -1 with x from 0 to 3; entries 8-15 are pairs
		// (x,-2),(x,-3). For example, index 11 is (1,-3). Each call appends another sixteen.
		vectCol.Add(new Vector2(0, 0));
		vectCol.Add(new Vector2(1, 0));
		vectCol.Add(new Vector2(2, 0));
		vectCol.Add(new Vector2(3, 0));

		vectCol.Add(new Vector2(0, -1));
		vectCol.Add(new Vector2(1, -1));
		vectCol.Add(new Vector2(2, -1));
		vectCol.Add(new Vector2(3, -1));
		
		vectCol.Add(new Vector2(0, -2));
		vectCol.Add(new Vector2(0, -3));

		vectCol.Add(new Vector2(1, -2));
		vectCol.Add(new Vector2(1, -3));

		vectCol.Add(new Vector2(2, -2));
		vectCol.Add(new Vector2(2, -3));

		vectCol.Add(new Vector2(3, -2));
		vectCol.Add(new Vector2(3, -3));
	}
	
	public virtual void SetCarCol (){
		// Maps couleur 0-7 to offsets 8-15; any other value leaves transCol unchanged, which is 0
		// on the first call.
		var c = infoP.couleur;
		if (c == 0) transCol = 8;
		else if (c == 1) transCol = 9;
		else if (c == 2) transCol = 10;
		else if (c == 3) transCol = 11;
		else if (c == 4) transCol = 12;
		else if (c == 5) transCol = 13;
		else if (c == 6) transCol = 14;
		else if (c == 7) transCol = 15;
	}
	
	int transCol;
	public virtual void SetColors (){
	
		SetCarCol();
	
		// MeshFilter.mesh gives this renderer its own mesh instance. carsMat[0] first gets the
		// player's offset, then vectCol[0], which is (0,0), so only the player colour applies.
		// Entries 1 to Length-2 get vectCol[i]. Shifts add up if this runs twice.
		var newUVs = carsMat[0].GetComponent<MeshFilter>().mesh.uv;
		for (var i = 0; i < newUVs.Length; i++){
			newUVs[i] = new Vector2(newUVs[i].x + vectCol[transCol].x, newUVs[i].y + vectCol[transCol].y);
		}
		carsMat[0].GetComponent<MeshFilter>().mesh.uv = newUVs;

		for (var i = 0; i < carsMat.Length - 1; i++){
			var newUVsCar = carsMat[i].GetComponent<MeshFilter>().mesh.uv;
			for (var j = 0; j < newUVsCar.Length; j++){
				newUVsCar[j] = new Vector2(newUVsCar[j].x + vectCol[i].x, newUVsCar[j].y + vectCol[i].y);
			}
			carsMat[i].GetComponent<MeshFilter>().mesh.uv = newUVsCar;
		}
	}
	
	
	public virtual void EndLoad (){
		// Target of the master-mode button: hides panels 5 and 9-12 and starts ui.LoadCourseMS.
		hideStuff[5].SetActive(false);
		StartCoroutine(ui.LoadCourseMS());
		
		hideStuff[9].SetActive(false);
		hideStuff[10].SetActive(false);
		hideStuff[11].SetActive(false);
		hideStuff[12].SetActive(false);
	}
	
	public void Main (){}
}
