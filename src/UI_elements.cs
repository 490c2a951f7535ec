/*
 * Drives the race HUD: the gear, lap counter, lap times, answer feedback, experience points, fades
 * and helmet colors. Awake fills the pre-race track card from hub.infoPiste unless source.pMode is
 * set, and Start localises labels, hides most elements, starts a fade-in and adds the first
 * experience points. Update refreshes the gear each frame. The other methods and coroutines are
 * started from outside and share player.currentCarTour, gears.valeurP and infoP state.
 * LoadCourseMS fades out, updates the master-series entry and loads the next scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 
using System.Collections.Generic;
using System;
using UnityScript.Lang;
public class UI_elements : MonoBehaviour
{

	public CarScript player;
	public Gears_Quest_Script gears;

	public infoPlayer infoP;
	public master source;
	public raceManager raceM;
	public CarcameraScript cam;
	public hubTextes hub;
	public localisation loc;

	

	public Image fleche;
	public Image flecheBas;
	public Text bestLap;
	public Text tourStat;
	public Text nbTours;
	public Image nbToursImage;
	public Text dernier;
	public Text tempsStat;
	public Text gearStat;
	public Text numbGear;
	public Text TextPret;
	public Text pointX;
	public Image imageFin;
	public Text BBText;

	public Button boutMiniB;


	public Text locPaysText;
	public Text provinceText;
	public Text provinceTextSt;
	public Text langueText;
	public Text popChiffreText;
	public Image drapImage;
	public Image paysMap;

	public Text cTextTitre;
	public Text cTextNomVille;
	public bool showTime;
	/// <summary>
	/// Holds the time shown by Laptime, which is the cumulative race time at lap 2 and the time
	/// since that point at lap 3.
	/// </summary>
	public float bestL =0.0f;
	/// <summary>
	/// Index 0 is the race time recorded at lap 2; Laptime subtracts it at lap 3.
	/// </summary>
	public List<float> lapTime = new List<float> ();

	/// <summary>
	/// finalT and fin are read only by tours, which uses them to choose the lap counter text.
	/// </summary>
	public bool finalT;
	public bool fin;
	public Text TextVille;
	public Text TextNbTourStat;
	public Text TextNbTour;

	public Image zoneFreinI;

	public GameObject xpAdd;
	public Text xpAddValeur;
	public GameObject bonneRepText;
	public GameObject mauvaiseRepText;
	public GameObject pModeT;

	public GameObject imageFadeINR;
	public GameObject butSuivantR;
	public List<string> ville = new List<string> ();
	public string[] questionV;

	public Text bRetourTextR;
	public Text bRestartTextR;
	public Text bQuitterTextR;
	public Text textPos1StatR;
	public Text textPos2StatR;

	public List<Color> couleurs = new List<Color>();
	public Image casque1;
	public Image casque2;


	public virtual void Awake()
	{

		// The track card is filled only when source.pMode is false; the pModeT label stays hidden
		// in both cases.
		if(!source.pMode)
		{
			PreStartUI();
		}
		pModeT.SetActive(false);
	}


	public virtual void Start ()
	{
		// Runs before the hiding below so that the localised labels already have their text when
		// they are shown later.
		InitQuitR();
		TextPret.enabled = false;
		StartCoroutine(FadeIN(true));
		finalT = false;
		fin = false;
		nbToursImage.enabled = false;
		dernier.enabled = false;
		tempsStat.enabled = false;
		imageFin.enabled = false;
		zoneFreinI.enabled = false;
		
		// Sets the initial lap counter, so lap 0 shows "1" instead of "0".
		tours();
		
		
		TextVille.enabled = false;
		TextNbTourStat.enabled = false;
		TextNbTour.enabled = false;
		xpAdd.SetActive(false);
		bonneRepText.SetActive(false);
		mauvaiseRepText.SetActive(false);
		Fleches(false, false);
		BBText.enabled = false;
		// Each call adds gears.valeurP to infoP.xpPoints, so this startup call already adds it
		// once.
		Experience();
		
		
	}


	public virtual void Update ()
	{
		Gear();
	}

	public virtual void InitQuitR ()
	{
		// Each string is picked by loc.langue as an index into the localised arrays.
		bRetourTextR.text = loc.locTextGeneral.locRetour[loc.langue];
		bRestartTextR.text = loc.locTextPanQuit.locRestartL[loc.langue];
		bQuitterTextR.text = loc.locTextPanQuit.locQuitterMenu[loc.langue];
		textPos1StatR.text = loc.locTextGeneral.locPOS1[loc.langue];
		textPos2StatR.text = loc.locTextGeneral.locPOS2[loc.langue];
		gearStat.text = loc.locTextPanStat.locVitesse[loc.langue];
		tourStat.text = loc.locTextPanStat.locTourStat[loc.langue];
		dernier.text = loc.locTextRegles.locDernier[loc.langue];
		tempsStat.text = loc.locTextPanStat.locTempsStat[loc.langue];

		pModeT.GetComponent<Text>().text =  loc.locTextRegles.locDepApprent[loc.langue];
	}

	public virtual void tours ()
	{
		if(!finalT)
		{
			if (player.currentCarTour == 0)
			{
				nbTours.text = "1";
			}
			else
			{			
				nbTours.text = player.currentCarTour.ToString();
			}
		}
		if (finalT == true && !fin)
		{
			nbToursImage.enabled = true;
			nbTours.text = player.currentCarTour.ToString();
		}
		// This check does not depend on finalT, so at lap 3 it overrides any text set above with
		// "-".
		if (player.currentCarTour == 3)
		{
			nbToursImage.enabled = true;
			nbTours.text ="-";
		}
	}

	/// <summary>
	/// After a 0.5 s delay, shows the right or wrong feedback, the XP gain and a +1 or +2 for nb 1
	/// or 2; any other nb keeps the previous text. After 0.8 s more, a right answer lights the up
	/// arrow and a wrong one the down arrow, and 0.075 s later everything is hidden. When xp is
	/// true, the points are added only at that point.
	/// </summary>
	public virtual IEnumerator RepVisuel (bool Brep, bool Mrep, bool xp, int nb)
	{
		yield return new WaitForSeconds(0.5f);
		gears.AudioON(gears.sonGearPlus);
		bonneRepText.SetActive(Brep);
		mauvaiseRepText.SetActive(Mrep);
		mauvaiseRepText.GetComponent<Text>().text = "-1";
		xpAdd.SetActive(xp);
		// The XP value shown is gears.valeurP at the moment of display, and Experience reads it
		// again at the end.
		xpAddValeur.text = gears.valeurP.ToString();
		if(nb == 1)
		{
			bonneRepText.GetComponent<Text>().text = "+1";
		}
		if(nb == 2)
		{
			bonneRepText.GetComponent<Text>().text = "+2";
		}
		yield return new WaitForSeconds(0.8f);
		if(Brep == true)
		{
			Fleches(false, true);
		}
		if(Mrep == true)
		{
			Fleches(true, false);
		}
		yield return new WaitForSeconds(0.075f);
		Fleches(false, false);
		xpAdd.SetActive(false);
		bonneRepText.SetActive(false);
		mauvaiseRepText.SetActive(false);
		if(xp == true)
		{
			Experience();
		}
	}

	public virtual void Fleches (bool bas, bool haut)
	{
		fleche.enabled = haut;
		flecheBas.enabled = bas;
		
	}

	//Affichage de la vitesse
	public virtual void Gear ()
	{
		// Called from Update, so the text follows player.currentGear each frame.
		numbGear.text = player.currentGear.ToString();
	}

	public virtual void PreStartUI ()
	{
		// Index 14 gives the sprite name under a Resources "images" folder; PaysMap loads the same
		// name with a "P" suffix.
		string fl = "images/" + hub.infoPiste[14];
		Sprite spr = Resources.Load<Sprite>(fl);
		cTextTitre.text = hub.infoPiste[9].ToString();
		drapImage.overrideSprite = spr;
		cTextNomVille.text = hub.infoPiste[0];
		locPaysText.text = hub.infoPiste[1].ToUpper();
		provinceText.text = hub.infoPiste[3].ToUpper();
		provinceTextSt.text= hub.infoPiste[2].ToUpper();
		langueText.text = hub.infoPiste[4].ToUpper();
		popChiffreText.text = hub.infoPiste[5];
		PaysMap();		
	}

	public virtual void PaysMap ()
	{
		string fl = "images/" + hub.infoPiste[14] + "P";
		Sprite spr = Resources.Load<Sprite>(fl);
		paysMap.overrideSprite = spr;
	}

	public virtual void Laptime ()
	{
		
		
		// Lap 1 hides the time; from lap 2 on it is shown.
		if(player.currentCarTour == 1)
		{
			bestLap.enabled = false;
			tempsStat.enabled = false;
			
		}
		if(player.currentCarTour == 2)
		{

			bestL = raceM.temps;
			lapTime.Add(bestL);
		}
		if (player.currentCarTour == 3)
		{
			// For example, lapTime[0] = 62.5 and raceM.temps = 120.0 give bestL = 57.5, shown as
			// "00:57:50".
			bestL = (raceM.temps - lapTime[0]);
			lapTime.Add(bestL);
		}

		if(player.currentCarTour >= 2)
		{
			bestLap.enabled = true;
			tempsStat.enabled = true;
		
			bestLap.text = ChronoM(bestL);
		
		}
		
	}

	public virtual string ChronoM (float time)
	{
		// The whole seconds: 75.43 floors to 75, the 0.01 keeps the cast at 75, so minuts = 1 and
		// second = 15.
		int total_seconds = ((int)(Mathf.Floor(time) + 0.01f));
		int minuts = total_seconds / 60;
		int second = (total_seconds % 60);
		// The third field is hundredths: 75.43 * 100 = 7543, and 7543 % 100 = 43, so the result
		// is "01:15:43".
		int hundredths = ((int)(time * 100));
		hundredths = (hundredths % 100);
		string result = String.Format("{0:00}:{1:00}:{2:00}", minuts, second, hundredths);
		return result;
	}

	public virtual IEnumerator finalLap ()
	{
		dernier.enabled = true;
		imageFin.enabled = true;
		// The last-lap banner and its image stay visible for three seconds.
		yield return new WaitForSeconds(3);
		
		dernier.enabled = false;
		imageFin.enabled = false;
	}
	public virtual void Experience ()
	{
		// Adds to the stored total instead of replacing it, so each call raises infoP.xpPoints
		// again.
		int exp = (infoP.xpPoints + gears.valeurP);
		pointX.text = exp.ToString();
		infoP.xpPoints = exp;
		pointX.enabled = true;
	}

	public virtual IEnumerator FadeIN (bool bo)
	{
	    imageFadeINR.SetActive(bo);
		imageFadeINR.GetComponent<Animator>().SetBool("fadeIN", bo);
		// After the three-second animation the overlay's active state is flipped and its alpha set
		// to 0, so it no longer covers the screen.
		yield return new WaitForSeconds(3.0F);
		imageFadeINR.SetActive(!bo);
		Color tempC = imageFadeINR.GetComponent<Image>().color;
		tempC.a = 0;
		imageFadeINR.GetComponent<Image>().color = tempC;
	}

	public virtual void FadeOUTRace (bool bo)
	{
	    imageFadeINR.SetActive(bo);
		// Unlike FadeOUT, this does not wait or fade back in; LoadCourseMS uses it before a scene
		// change.
		imageFadeINR.GetComponent<Animator>().SetBool("fadeIN", !bo);

	}


	public virtual IEnumerator FadeOUT (bool bo)
	{
	    imageFadeINR.SetActive(bo);
		imageFadeINR.GetComponent<Animator>().SetBool("fadeIN", !bo);
		yield return new WaitForSeconds(4.0F);
		// After four seconds the screen fades back in through FadeIN.
		StartCoroutine(FadeIN(true));
	}	

	public virtual IEnumerator LoadCourseMS ()
	{
			FadeOUTRace(true);
			source.pMode = false;
			// The scene index comes from infoPiste[2], parsed as an integer for
			// Application.LoadLevel.
			int toLoad = UnityBuiltins.parseInt(hub.infoPiste[2]);
			// A master-series entry with etat 1 where the player finished first is set to etat 9
			// before the scene changes.
			if(source.masterSeriesInfo[source.currentCourseMS].etat == 1 && source.masterSeriesInfo[source.currentCourseMS].playerRacePos == 1)
			{
				source.masterSeriesInfo[source.currentCourseMS].etat = 9;
			}

			// The wait lets the fade-out play before the new scene loads.
			yield return new WaitForSeconds(2.5f);
			Application.LoadLevel(toLoad);
	}

	public virtual void ColorAdd ()
	{
		Color blue = new Color(0.13f, 0.35f, 0.74f, 1.0F);
		Color violetBlue = new Color(0.43f, 0.18f, 0.94f, 1.0F);
		Color orange = new Color(0.91f, 0.5f, 0.11f, 1.0F);
		Color black = new Color(0.0F, 0.0F, 0.0F, 1.0F);
		Color violet = new Color(0.88f, 0.35f, 0.83f, 1.0F);					
		Color red = new Color(0.91f, 0.1f, 0.22f, 1.0F);
		Color yelllowGreen = new Color(0.61f, 1.0F, 0.19f, 1.0F);
		Color blueClear = new Color(0.19f, 0.99f, 1.0F, 1.0F);

		// The order of these eight colors is the index that SetCasqueColors looks up with
		// infoP.couleur, so a new color must be appended to keep earlier indices valid.
		couleurs.Add(blue);
		couleurs.Add(violetBlue);
		couleurs.Add(orange);	
		couleurs.Add(black);		
		couleurs.Add(violet);			
		couleurs.Add(red);
		couleurs.Add(yelllowGreen);
		couleurs.Add(blueClear);
		SetCasqueColors();

	}

	public virtual void SetCasqueColors ()
	{
		// Both helmet images get the same color; a couleur outside 0 to 7 leaves them unchanged,
		// and the list must already hold the colors that ColorAdd adds.
		switch (infoP.couleur)
		{
			case 0:
				casque1.color = couleurs[0];
				casque2.color = couleurs[0];
				break;


			case 1:
				casque1.color = couleurs[1];
				casque2.color = couleurs[1];
				break;


			case 2:
				casque1.color = couleurs[2];
				casque2.color = couleurs[2];
				break;

			case 3:
				casque1.color = couleurs[3];
				casque2.color = couleurs[3];
				break;

			case 4:
				casque1.color = couleurs[4];
				casque2.color = couleurs[4];
				break;

			case 5:
				casque1.color = couleurs[5];
				casque2.color = couleurs[5];
				break;

			case 6:
				casque1.color = couleurs[6];
				casque2.color = couleurs[6];
				break;

			case 7:
				casque1.color = couleurs[7];
				casque2.color = couleurs[7];
				break;

		}
	}

}
