/*
 * Runs one duel race of a master series. On scene load, Awake advances or keeps the stage stored
 * in source.masterSeriesInfo for the current course. Start then places the player and one opponent
 * on the start grid, tints the car and sky meshes by shifting their UVs, and plays a timed
 * countdown before enabling the cars. Awake has to run before Start, because it picks the sky
 * index and the recording state (etatRec) that Start and LoadStart read. During the race
 * MoyenneShift averages the time between shifts and, in VS mode, records each shift. StopRace
 * stores the times and either loads scene 1 or reloads this scene with restart set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]
public class masterSManager : MonoBehaviour
{

	//scripts
	public master source;
	public infoPlayer infoP;
	public Countdown countText;
	public Gears_Quest_Script gears;
	public CarScript player;
	public UImasterS1 ui;
	public grilleDep grilleD;
	public saveLoad saveSys;
	public localisation loc;
	public hubTextes hub;
	public audioGestion sonGestion;
	
	//gameObjects
	public GameObject textVoiture;
	public GameObject pubOFF;
	public GameObject[] uiShow;
	public GameObject triggerStartPos;
	
	//cams
	public GameObject camdeb;
	public GameObject camPrin;
	public GameObject camFin;
	
	//uis
	public Text decompte;
	/// <summary>
	/// Running average of seconds between gear shifts, starting at 3; MoyenneShift updates it.
	/// </summary>
	public float moyenne=3;
	/// <summary>
	/// Seconds since the last shift or since launch; Update grows it every frame.
	/// </summary>
	public float precTime;
	/// <summary>
	/// Seconds since the last reset in StartRace, grown every frame.
	/// </summary>
	public float temps=0.01f;
	public Text textTutorial;
	public GameObject Tutorial;
	
	//times
	public float tmpPl;
	
	public float tmpEn;
	
	//diverses
	public int qType;
	/// <summary>
	/// 0-based colour index of the opponent, taken from the 1-based opposant in Start.
	/// </summary>
	public int select;
	/// <summary>
	/// The player's colour entry in vectCol, 8 to 15 once SetCarCol has run.
	/// </summary>
	public int transColMS;
	public GameObject[] cars;
	
	//script tuto
	public int indexTuto;
	
	//couleurs
	List<Color> couleurs= new List<Color>();
	/// <summary>
	/// UV offset table, filled in Start and indexed by colour number.
	/// </summary>
	public List<Vector2> vectCol = new List<Vector2>();
	/// <summary>
	/// Vertical UV offsets for the sky, indexed by ciel.
	/// </summary>
	List<Vector2> vectColC = new List<Vector2>();

	public GameObject[] carsMat;
	public GameObject cielMatMS;
	
	/// <summary>
	/// Sky index chosen or restored in Awake and read by SetColorsCiel in Start.
	/// </summary>
	public int ciel;
	public int bg;
	public string[] vil;
	
	public virtual void Awake(){
		
		pubOFF.SetActive(false);
		CarInact();
		//reload
		source.masterS=true;
		source.regulier=false;
		saveSys.SaveType();
		
		//ui bool
		camPrin.SetActive(false);
		camFin.SetActive(false);

		infoP.xpPoints=PlayerPrefs.GetInt("xpPoints");
		ui.pointX.text=infoP.xpPoints.ToString();
		
		//Tutorial
		Tutorial.SetActive(false);

		// A run that is not a restart and has no stored result for this course (vsPos or
		// playerRacePos of 0) is reset to etat 9, so the chain below restarts the series at its
		// first stage.
		if(source.vsMode==true&&source.restart==false&&source.masterSeriesInfo[source.currentCourseMS].vsPos==0)
		{

			//info
			source.masterSeriesInfo[source.currentCourseMS].etat=9;
			source.masterSeriesInfo[source.currentCourseMS].vsPos=5;
			saveSys.SaveInfoPlayer();
			saveSys.SavePlay();
		}
		
		if(source.vsMode==false&&source.restart==false&&source.masterSeriesInfo[source.currentCourseMS].playerRacePos==0)
		{
			
			//info
			source.masterSeriesInfo[source.currentCourseMS].etat=9;
			saveSys.SaveInfoPlayer();
			saveSys.SavePlay();
		}
		
		// The stage code etat moves 9, 8, 4, 1 by one step on each load without restart; LoadStart
		// shows 8, 4 and 1 as quarter, semi and final. Each advance sets etatRec to 5 and clears
		// series and recording data, while a restart keeps the stage and sets etatRec to 3, 2 or
		// 1.
		if(source.masterSeriesInfo[source.currentCourseMS].etat==9)
		{
			// Random.Range with int bounds excludes the upper bound, so the sky index is 0 to 10.
			// It is saved so later stages and restarts reuse the same sky.
			ciel=Random.Range(0,11);
			infoP.cielNB=ciel;
			PlayerPrefs.SetInt("cielNB", infoP.cielNB);
			
			//system recorder
			source.masterSeriesInfo[source.currentCourseMS].etatRec=5;
			
			//info
			source.masterSeriesInfo[source.currentCourseMS].etat=8;
			saveSys.CleanDserie();
			saveSys.CleanRec();
			source.tmpPL1=0;
			source.tmpPL2=0;
			source.restart=false;
			saveSys.SaveInfoPlayer();
			saveSys.SavePlay();
		}
		
		else if(source.vsMode==true&&source.masterSeriesInfo[source.currentCourseMS].etat==8&&source.restart==true)
		{
			ciel=infoP.cielNB;
			source.restart=false;
			
			//system recorder
			source.masterSeriesInfo[source.currentCourseMS].etatRec=3;

			saveSys.SaveInfoPlayer();
			saveSys.SavePlay();
		}
		
		else if(source.masterSeriesInfo[source.currentCourseMS].etat==8&&source.restart==false)
		{
			ciel=infoP.cielNB;
			
			//system recorder
			source.masterSeriesInfo[source.currentCourseMS].etatRec=5;
			
			//info
			source.masterSeriesInfo[source.currentCourseMS].etat=4;
			saveSys.CleanDserie();
			saveSys.CleanRec();
			
			saveSys.SaveInfoPlayer();
			saveSys.SavePlay();
		}
		
		else if(source.masterSeriesInfo[source.currentCourseMS].etat==4&&source.restart==true)
		{
			ciel=infoP.cielNB;
			source.restart=false;
			
			//system recorder
			source.masterSeriesInfo[source.currentCourseMS].etatRec=2;

			saveSys.SaveInfoPlayer();
			saveSys.SavePlay();
		}

		else if(source.masterSeriesInfo[source.currentCourseMS].etat==4&&source.restart==false)
		{
			ciel=infoP.cielNB;
			

			//system recorder
			source.masterSeriesInfo[source.currentCourseMS].etatRec=5;
			
			source.masterSeriesInfo[source.currentCourseMS].etat=1;
			source.restart=false;
			saveSys.CleanDserie();
			saveSys.CleanRec();
			saveSys.SaveInfoPlayer();
			saveSys.SavePlay();
		}

		else if(source.masterSeriesInfo[source.currentCourseMS].etat==1&&source.restart==true)
		{
			ciel=infoP.cielNB;
	
			source.restart=false;
			
			//system recorder
			source.masterSeriesInfo[source.currentCourseMS].etatRec=1;

			saveSys.SaveInfoPlayer();
			saveSys.SavePlay();
		}

		else
		{
			// Reached for a final without restart and for any state the branches above leave out;
			// only the final case reloads the saved sky.
			if(source.masterSeriesInfo[source.currentCourseMS].etat==1&&source.restart==false)
			{
				ciel=infoP.cielNB;

				saveSys.SaveInfoPlayer();
				saveSys.SavePlay();
			}
			source.masterS=true;
		}
	}
	
	// Use this for initialization
	public virtual void Start ()
	{
		// Resets values a previous scene may have changed: normal time, unpaused audio, 30 fps and
		// a 0.03 s physics step.
		Time.timeScale=1;
		AudioListener.pause=false;
		Application.targetFrameRate=30;
		Time.fixedDeltaTime=0.03f;
		
		source.returnFromRace=false;
		saveSys.SaveCom();

		gears.AudioON(gears.sonCarLoop);
		sonGestion.StartCarMS();
		
		vil=hub.infoPiste;
		
		// opposant is 1-based, so opposant 3 gives select 2.
		select=source.masterSeriesInfo[source.currentCourseMS].opposant-1;
		gears.boutChange.SetActive(false);
		// Must run before LoadStart, which reads vectCol and transColMS through SetColors.
		Vector2CollAddMS();
		
		//tuto
		TutorialON();
		
		countText.StartOff();
		countText.enabled=false;
		ui.Fleches(false,false);

		ui.persoCasque.SetActive(false);
		ShowUI(false);
		textVoiture.SetActive(false);
		
		
		// The sky table must be filled before SetColorsCiel indexes it with the ciel set in Awake.
		Vector2CielAdd();
		SetColorsCiel();
		
		//load start position
		LoadStart();

	}
	

	/// <summary>
	/// Course 80 shows the six-step tutorial only at its first stage (etat 8) and otherwise starts
	/// the race at once. Other courses show only the VS or results panel, and the start is left to
	/// CloseCom.
	/// </summary>
	public virtual void TutorialON()
	{
	
		if(source.currentCourseMS==80)
		{
			if(source.masterSeriesInfo[source.currentCourseMS].etat==8)
			{
			
				ui.persoT.SetActive(true);
				ui.VSMode(false);
				ui.TableauOFF();
				Tutorial.SetActive(true);
				TutorialNext();
			}
			else
			{
				Tutorial.SetActive(false);
				ui.VSMode(false);
				ui.TableauOFF();
				StartCoroutine(StartRace());

			}
		}
			
		else{
			Tutorial.SetActive(false);
			if(source.vsMode==true)
			ui.VSMode(true);
			else
			{
				ui.TableauON();
				ui.xpPan.SetActive(true);
				ui.VSMode(false);
			}
		}
		
	}
	
	
	/// <summary>
	/// Each call shows the next step. At index 6 TutorialNext finds no text, so the panel is hidden
	/// and the race starts.
	/// </summary>
	public virtual void TutText()
		{
			indexTuto++;
			TutorialNext();

			if(indexTuto==6)
			{
				Tutorial.SetActive(false);	
				ui.persoT.SetActive(false);
				StartCoroutine(StartRace());
			}
			
			
		}
	
	/// <summary>
	/// Picks the step text by indexTuto (0 to 5) and the language index loc.langue; any other index
	/// leaves the text unchanged.
	/// </summary>
	public virtual void TutorialNext()
	{
	
		if(indexTuto==0)
			textTutorial.text=loc.locMSTut.locInd0[loc.langue];
		if(indexTuto==1)
			textTutorial.text=loc.locMSTut.locInd1[loc.langue];
		if(indexTuto==2)
			textTutorial.text=loc.locMSTut.locInd2[loc.langue];
		if(indexTuto==3)
			textTutorial.text=loc.locMSTut.locInd3[loc.langue];
		if(indexTuto==4)
			textTutorial.text=loc.locMSTut.locInd4[loc.langue];
		if(indexTuto==5)
			textTutorial.text=loc.locMSTut.locInd5[loc.langue];

	}
		
	
	
	/// <summary>
	/// Cars stay hidden with CarScript off until LoadStart shows them and StartRace enables them.
	/// </summary>
	public virtual void CarInact()
	{
	
		
	for(int i=0;i<cars.Length;i++)
		{
		cars[i].SetActive(false);
		cars[i].GetComponent<CarScript>().enabled=false;
		}
	
	}
	
	public virtual void ShowUI(bool bo)
	{
	
		
	for(int i=0;i<uiShow.Length;i++)
		uiShow[i].SetActive(bo);
	
	}
	
	/// <summary>
	/// Puts the player (cars[0]) and the opponent (cars[1]) on grid slots 0 and 1, with CarScript
	/// disabled until StartRace. The start trigger copies the player's pose.
	/// </summary>
	public virtual void LoadStart()
	{

		//set cars
		
		//dep 1
		cars[0].SetActive(true);
		cars[0].tag="Player";
		
		//dep2
		cars[1].SetActive(true);
		cars[1].tag="Opposant";

		cars[0].GetComponent<CarScript>().AIon=false;

		//dep 1
		cars[0].transform.position=grilleD.grilleDepList[0].position;
		cars[0].transform.rotation=grilleD.grilleDepList[0].rotation;
		
		//dep 2
		cars[1].transform.position=grilleD.grilleDepList[1].position;
		cars[1].transform.rotation=grilleD.grilleDepList[1].rotation;


		//dep1 param
		cars[0].GetComponent<CarScript>().enabled=false;
		cars[0].GetComponent<CarScript>().vIN=0.4f;
		cars[0].GetComponent<CarScript>().vOUT=0.45f;
		
		//dep2 param
		cars[1].GetComponent<CarScript>().enabled=false;
		cars[1].GetComponent<CarScript>().dragF=0.025f;
		cars[1].GetComponent<CarScript>().vIN=0.6f;
		cars[1].GetComponent<CarScript>().vOUT=0.65f;

		//start position
		triggerStartPos.transform.position=cars[0].transform.position;
		triggerStartPos.transform.rotation=cars[0].transform.rotation;

		//dep
		ui.ennemi=cars[1].GetComponent<CarScript>();

		textVoiture.GetComponent<Text>().text=source.nomsListe[7];
	
	if(source.masterSeriesInfo[source.currentCourseMS].etat==8)
		ui.textETAPE.text=loc.locTextMaster.locQuart[loc.langue];
		
	if(source.masterSeriesInfo[source.currentCourseMS].etat==4)
		ui.textETAPE.text=loc.locTextMaster.locDemi[loc.langue];
			
	if(source.masterSeriesInfo[source.currentCourseMS].etat==1)
		ui.textETAPE.text=loc.locTextMaster.locFinal[loc.langue];
	
	//couleurs colause dep 1
	
			if(source.masterSeriesInfo[source.currentCourseMS].etatRec==5)
			{
				SetColors(0,transColMS);
				SetColors(1,select);
			}
			
			if(source.vsMode==false&&source.masterSeriesInfo[source.currentCourseMS].etatRec<=3)
			{
				SetColors(0,transColMS);
				SetColors(1,select);
			}
				
			// In a VS restart the colours swap: the first car gets entry 7 and is labelled with
			// nomsListe slot 8, while the second car, now automatic, gets the player's colour.
			if(source.vsMode==true&&source.masterSeriesInfo[source.currentCourseMS].etatRec<=3)
			{
			textVoiture.GetComponent<Text>().text=source.nomsListe[8];
			ui.imageColP.color=ui.couleursP[8];
			
			cars[0].GetComponent<CarScript>().AIon=false;
			cars[0].GetComponent<CarScript>().aIQualf=false;
			cars[0].GetComponent<CarScript>().automatic=false;
			
			
			cars[1].GetComponent<CarScript>().AIon=false;
			cars[1].GetComponent<CarScript>().aIQualf=false;
			cars[1].GetComponent<CarScript>().automatic=true;
			
			SetColors(0,7);
			SetColors(1,transColMS);
			
			ui.imageColP.color=ui.couleursP[8];
			
			}
	
	}
	
	/// <summary>
	/// Moves the average halfway toward the latest interval: moyenne 3 and precTime 1 give 2, so
	/// moyenneSHIFT becomes 4. VSmodeREC has to run before precTime is cleared, because it records
	/// that interval.
	/// </summary>
	public virtual void MoyenneShift()
	{
		moyenne=(moyenne+precTime)/2;
		cars[0].GetComponent<CarScript>().moyenneSHIFT=moyenne+2;
		
		VSmodeREC();
		precTime=0;
	}
	
	public virtual void VSon()
	{
		source.vsMode=true;
	}
	
	/// <summary>
	/// Records only in VS mode on a fresh run (etatRec 5). Gear, interval and drag go to three
	/// lists at the same index, one entry per shift.
	/// </summary>
	public virtual void VSmodeREC()
	{
	
		if(source.vsMode==true)
		{
		if(source.masterSeriesInfo[source.currentCourseMS].etatRec==5)
			{
				
			source.gShift.Add(player.currentGear);
			source.tShift.Add(precTime);
			source.dShift.Add(player.dragF);
			}
		
		}
	}
	

	
	// Update is called once per frame
	public virtual void Update ()
	{
		temps+=Time.deltaTime;
		precTime+=Time.deltaTime;
	
	}
	
	public virtual void ChangeCamSon()
	{
	sonGestion.FinMSPre();
	}

	/// <summary>
	/// Timed start: 2.5 s showing the track name, then 0.15 s, the countdown appears, 0.15 s more,
	/// the start sounds, then 4.85 s. The cars are enabled about 7.65 s after the call.
	/// </summary>
	public virtual IEnumerator StartRace()
	{
	
			Resources.UnloadUnusedAssets();
			source.mauvaiseRep.Clear();
			
			countText.enabled=false;
			ui.TextVille.enabled=true;
			ui.TextNbTour.enabled=false;
			ui.TextVille.text=vil[0];
			
			if(source.masterSeriesInfo[source.currentCourseMS].etat!=8)
				ui.textETAPE.enabled=true;

			yield return new WaitForSeconds(2.5f);
			
			ui.persoCasque.SetActive(true);
			if(source.vsMode==true&&source.masterSeriesInfo[source.currentCourseMS].etatRec<=3)
			ui.imageColP.color=ui.couleursP[8];
			
			ui.TextVille.enabled=false;
			ui.VSMode(false);
			ui.finale[9].SetActive(false);
			temps=0;
			sonGestion.StartRaceMS();
			
			
			camPrin.GetComponent<CarcameraScript>().distance=2;
			camPrin.SetActive(true);
			ui.textETAPE.enabled=false;
			

			yield return new WaitForSeconds(0.15f);
			
			decompte.enabled=true;
			countText.enabled=true;
			textVoiture.SetActive(true);
			camdeb.SetActive(false);
			
			yield return new WaitForSeconds(0.15f);

			gears.AudioON(gears.sonBip);
			gears.AudioON(gears.sonDepart);

			yield return new WaitForSeconds(4.85f);
			
			ui.persoCasque.SetActive(false);
			pubOFF.SetActive(true);
			textVoiture.SetActive(false);
			gears.AudioOFF(gears.sonCarLoop);
			// temps and precTime restart at launch, so race time and the first shift interval
			// count from here.
			temps=0;
			precTime=0;
			ShowUI(true);
			ui.temps.enabled=true;
			
			
			cars[0].GetComponent<CarScript>().enabled=true;
			cars[1].GetComponent<CarScript>().enabled=true;
			// The questions start at the launch, with the skip button, as Laptime starts them in
			// the regular series.
			gears.MasterQuestion();
			gears.boutChange.SetActive(true);

			// Career mode sets a manual player against an AI opponent; in VS mode the flags set in
			// LoadStart stay.
			if(source.vsMode==false)
			{
				cars[0].GetComponent<CarScript>().AIon=false;
				cars[0].GetComponent<CarScript>().aIQualf=false;
				cars[0].GetComponent<CarScript>().automatic=false;
				
				cars[1].GetComponent<CarScript>().AIon=true;
				cars[1].GetComponent<CarScript>().aIQualf=false;
				cars[1].GetComponent<CarScript>().automatic=false;
			}
			gears.AudioON(gears.sonGear);
			
	
			yield return new WaitForSeconds(2);
			gears.AudioOFF(gears.sonCarLoop);
			sonGestion.ReduceRaceMS();
			
	}
	
	public virtual IEnumerator StopRace()
	{

		
		ShowUI(false);
		gears.CloseQuest();
		ui.FadeOUTRace(true);
		
		// Each career stage stores the player's time in slot 7 and the opponent's in slot
		// opposant-1; only the quarter final calls SaveCom first.
		if(source.vsMode==false)//mode carriere
		{
			if(source.masterSeriesInfo[source.currentCourseMS].etat==8)
			{
					
					saveSys.SaveCom();
					
					source.tempsToListe[7]=tmpPl;
					source.tempsToListe[source.masterSeriesInfo[source.currentCourseMS].opposant-1]=tmpEn;
			}
			

			if(source.masterSeriesInfo[source.currentCourseMS].etat==4)
			{
					
					source.tempsToListe[7]=tmpPl;
					source.tempsToListe[source.masterSeriesInfo[source.currentCourseMS].opposant-1]=tmpEn;
			}
			
			if(source.masterSeriesInfo[source.currentCourseMS].etat==1)
			{
					
					source.tempsToListe[7]=tmpPl;
					source.tempsToListe[source.masterSeriesInfo[source.currentCourseMS].opposant-1]=tmpEn;
			}
			
			
				
			saveSys.SavePlay();
			saveSys.SaveCom();
			yield return new WaitForSeconds(2);
			source.returnFromRace=true;
			PlayerPrefs.SetInt("xpPoints",infoP.xpPoints);
			Application.LoadLevel(1);
		}
		
		
		
		if(source.vsMode==true)
		{
			// A finished fresh VS run reloads this scene with restart set. Awake then turns it
			// into etatRec 3, 2 or 1 for the same stage.
			if(source.masterSeriesInfo[source.currentCourseMS].etatRec==5)
			{
			source.tempsToListe[7]=tmpPl;
			source.restart=true;
			saveSys.SavePlay();
			yield return new WaitForSeconds(2);
			Application.LoadLevel(Application.loadedLevel);//replay
			}
			
			// The restarted VS run stores its time in slot 8 and returns to scene 1.
			if(source.masterSeriesInfo[source.currentCourseMS].etatRec<=3)
			{
			source.tempsToListe[8]=tmpPl;
			source.returnFromRace=true;
			saveSys.SavePlay();
			Resources.UnloadUnusedAssets();
			yield return new WaitForSeconds(2);
			Application.LoadLevel(1);
			}
		}
		

	}
	
	
	
	//tuto	
	public virtual void PreCloseComm()
	{
		
		StartCoroutine(CloseCom());
	}
	
	
	/// <summary>
	/// Hides the results panel, waits 2 s, then starts the countdown.
	/// </summary>
	public virtual IEnumerator CloseCom()
			{
			ui.TableauOFF();
			yield return new WaitForSeconds(2);
			
			StartCoroutine(StartRace());
			}
	
	/// <summary>
	/// Sixteen offsets. Entries 0 to 7 cover x 0 to 3 on rows 0 and -1, and entries 8 to 15 go
	/// column by column over rows -2 and -3; for example, entry 11 is (1,-3).
	/// </summary>
	public virtual void Vector2CollAddMS()
	{
		vectCol.Add(new Vector2(0,0));
		vectCol.Add(new Vector2(1,0));
		vectCol.Add(new Vector2(2,0));
		vectCol.Add(new Vector2(3,0));

		vectCol.Add(new Vector2(0,-1));
		vectCol.Add(new Vector2(1,-1));
		vectCol.Add(new Vector2(2,-1));
		vectCol.Add(new Vector2(3,-1));

		vectCol.Add(new Vector2(0,-2));
		vectCol.Add(new Vector2(0,-3));

		vectCol.Add(new Vector2(1,-2));
		vectCol.Add(new Vector2(1,-3));

		vectCol.Add(new Vector2(2,-2));
		vectCol.Add(new Vector2(2,-3));

		vectCol.Add(new Vector2(3,-2));
		vectCol.Add(new Vector2(3,-3));
		SetCarCol();
	}
	
	/// <summary>
	/// Maps the saved colour 0 to 7 to entries 8 to 15, so 3 gives 11; any other value leaves
	/// transColMS unchanged.
	/// </summary>
	public virtual void SetCarCol()
	{
		int t=infoP.couleur;
		if(t==0)transColMS=8;
		else if(t==1)transColMS=9;
		else if(t==2)transColMS=10;
		else if(t==3)transColMS=11;
		else if(t==4)transColMS=12;
		else if(t==5)transColMS=13;
		else if(t==6)transColMS=14;
		else if(t==7)transColMS=15;
		
	}
	
	public virtual void SetColors(int ordre, int colo)
	{
		// Offsets are added to the current UVs, so calling this twice on one mesh shifts it twice.
		Vector2[] uv=carsMat[ordre].GetComponent<MeshFilter>().mesh.uv;
		
		for(int i=0; i<uv.Length;i++)
		{
			uv[i]= new Vector2(uv[i].x+vectCol[colo].x,uv[i].y+vectCol[colo].y);
		}
		
		carsMat[ordre].GetComponent<MeshFilter>().mesh.uv=uv;
	}
	
	/// <summary>
	/// Adds the same UV offset as SetColors.
	/// </summary>
	public virtual void SetColors2(int ordre, int colo)
	{
		Vector2[] uv=carsMat[ordre].GetComponent<MeshFilter>().mesh.uv;
		
		for(int i=0; i<uv.Length;i++)
		{
			uv[i]= new Vector2(uv[i].x+vectCol[colo].x,uv[i].y+vectCol[colo].y);
		}
		
		carsMat[ordre].GetComponent<MeshFilter>().mesh.uv=uv;
	}
	
	/// <summary>
	/// Thirteen vertical offsets running from 1 down to 0 in steps of about 1/12; ciel 3 gives
	/// 0.75.
	/// </summary>
	public virtual void Vector2CielAdd()
	{
		vectColC.Add(new Vector2(0,1));
		vectColC.Add(new Vector2(0,0.9166666f));
		vectColC.Add(new Vector2(0,0.833f));
		vectColC.Add(new Vector2(0,0.75f));
		vectColC.Add(new Vector2(0,0.6666667f));
	
		vectColC.Add(new Vector2(0,0.5831f));
		vectColC.Add(new Vector2(0,0.5f));
		vectColC.Add(new Vector2(0,0.41666666f));
		vectColC.Add(new Vector2(0,0.3332f));

		vectColC.Add(new Vector2(0,0.25f));
		vectColC.Add(new Vector2(0,0.1666f));
		vectColC.Add(new Vector2(0,0.0833f));
		vectColC.Add(new Vector2(0,0));
	
	}
	
	/// <summary>
	/// Shifts only the v coordinate of each sky UV by the chosen offset and, like SetColors, adds
	/// it to the current values.
	/// </summary>
	public virtual void SetColorsCiel()
	{
		Vector2[] uv2=cielMatMS.GetComponent<MeshFilter>().mesh.uv;
		
		for(int i=0; i<uv2.Length;i++)
		{
			uv2[i]= new Vector2(uv2[i].x,uv2[i].y+vectColC[ciel].y);
		}
		
		cielMatMS.GetComponent<MeshFilter>().mesh.uv=uv2;
	}
	



}
