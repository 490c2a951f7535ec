/*
 * Drives the on-screen HUD and the bracket panels of a question-based race screen. Awake hides
 * every bracket entry and fills the nine-colour palette. Start localises the button texts, hides
 * the feedback and time labels, starts the fade-in and XP coroutines, then applies the player's
 * colour; PlayerInfoP must run before SetColorsP there so the saved colour index is used. Each
 * frame, Update writes the race clock and the player's current gear. The remaining public methods
 * are not called within this class. Several of them change what they show depending on
 * source.vsMode and on the entry source.masterSeriesInfo[source.currentCourseMS].
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]
public class UImasterS1 : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Only its currentGear is read, once per frame, by Gear.
	/// </summary>
	public CarScript player = null;
	
	/// <summary>
	/// Its automatic flag decides where ShowEnTime reads the opponent's final time.
	/// </summary>
	public CarScript ennemi = null;
	
	public Gears_Quest_Script gears = null;
	
	public infoPlayer infoP = null;
	
	public master source= null;
	
	public masterSManager raceM= null;
	
	public localisation loc = null;
	
	public Image fleche = null;
	
	public Image flecheBas = null;
	
	public Text numbGear1 = null;
	
	public Text pointX = null;
	
	public UnityEngine.GameObject xpPan= null;
	
	public UnityEngine.GameObject xpAdd= null;
	
	public UnityEngine.GameObject vs= null;
	
	public UnityEngine.GameObject texJoueur7= null;
	
	public UnityEngine.GameObject texJoueur8= null;
	
	public Text xpAddValeur = null;
	
	public Text temps = null;
	
	public Text finTime1= null;
	
	public Text finTime2= null;
	
	public Text TextVille= null;
	
	public Text TextNbTour= null;
	
	public Text textTitre= null;
	
	public Text textPos1Stat= null;
	
	public Text textPos2Stat= null;
	
	public Text textPos1Prix= null;
	
	public Text textPos2Prix= null;
	
	public UnityEngine.GameObject bonneRepText= null;
	
	public UnityEngine.GameObject mauvaiseRepText= null;
	
	public UnityEngine.GameObject imageFadeINR= null;
	
	/// <summary>
	/// huitieme, quart and finale are hidden in Awake and shown by TableauON; finale needs at least
	/// 11 entries, because indices up to 10 are used.
	/// </summary>
	public UnityEngine.GameObject[] huitieme= null;
	
	public UnityEngine.GameObject[] quart= null;
	
	public UnityEngine.GameObject[] finale= null;
	
	public Text textETAPE= null;
	
	public Text bRetourText= null;
	
	public Text bRestartText= null;
	
	public Text bQuitterText= null;
	
	public Text textSuivant= null;
	
	public Text cad1= null;
	
	public Text cad2= null;
	
	public Text cad3= null;
	
	public Button pauseB= null;
	
	/// <summary>
	/// Index i holds the colour chosen by colChangeP == i, so its order must match the switch in
	/// SetColorsP.
	/// </summary>
	public List<UnityEngine.Color> couleursP= null;
	
	public int colChangeP= 0;
	
	public Image imageColP= null;
	
	public UnityEngine.UI.Image casqueT= null;
	
	public UnityEngine.GameObject bonStar= null;
	
	public Text textStar = null;
	
	public Text textBonus= null;
	
	public UnityEngine.GameObject persoCasque= null;
	
	public UnityEngine.GameObject persoT= null;
	
	public Text vitesse = null;
	
	public UImasterS1()
	{
		// The list is created here so that ColorAddPlayer, called from Awake, has something to
		// append to.
		couleursP = new List<UnityEngine.Color>();
	}
	
	public virtual void Awake()
	{
		// This runs before Start, so Start can show finale[2] again in vs mode after every bracket
		// entry has been hidden.
		TableauOFF();
		ColorAddPlayer();
	}
	
	public virtual void Start()
	{
		StartCoroutine(FadeIN(true));
		InitQuitS();
		temps.enabled = false;
		TextVille.enabled = false;
		TextNbTour.enabled = false;
		textETAPE.enabled = false;
		TextNbTour.text = "8 questions";
		bonneRepText.SetActive(false);
		mauvaiseRepText.SetActive(false);
		xpAdd.SetActive(false);
		xpPan.SetActive(false);
		ShowPLTime(false);
		ShowEnTime(false);
		StartCoroutine(Experience());
		bonStar.SetActive(false);
		persoT.SetActive(false);
		PlayerInfoP();
		SetColorsP();
		// In vs mode finale[2] is shown again, carrying the instruction text that InitQuitS has
		// just assigned.
		if (source.vsMode == true)
		{
			finale[2].SetActive(true);
		}
	}
	
	public virtual void Update()
	{
		// The clock text is refreshed every frame even while the label is disabled, so it is
		// already current when it is shown.
		temps.text = ChronoM(raceM.temps);
		Gear();
	}
	
	public virtual void InitQuitS()
	{
		bRetourText.text = loc.locTextGeneral.locRetour[loc.langue];
		bRestartText.text = loc.locTextPanQuit.locRestartL[loc.langue];
		bQuitterText.text = loc.locTextPanQuit.locQuitterMenu[loc.langue];
		cad1.text = loc.locTextPanQuit.locQuitterMenu[loc.langue];
		cad2.text = loc.locTextPanQuit.locQuitterMenu[loc.langue];
		cad3.text = loc.locTextPanQuit.locQuitterMenu[loc.langue];
		// finale[2] must carry a Text component, because it holds the localised instruction text
		// rather than a name.
		finale[2].GetComponent<Text>().text = loc.locTextMaster.locMSInst[loc.langue];
		vitesse.text = loc.locTextPanStat.locVitesse[loc.langue];
		textSuivant.text = loc.locTextGeneral.locNext[loc.langue];
	}
	
	/// <summary>
	/// Shows the right or wrong marker for 0.8 s, then flashes the up arrow for a right answer or
	/// the down arrow for a wrong one for 0.125 s, and then hides everything. If Brep and Mrep are
	/// both true, the second Fleches call wins, so only the down arrow shows.
	/// </summary>
	public virtual IEnumerator RepVisuel(bool Brep, bool Mrep, bool xprep, int nb)
	{
		gears.AudioON(gears.sonGearPlus);
		bonneRepText.SetActive(Brep);
		mauvaiseRepText.SetActive(Mrep);
		mauvaiseRepText.GetComponent<Text>().text = "X";
		// The XP gain badge appears only outside vs mode, and it shows gears.valeurP as it was
		// when the coroutine started.
		if (!source.vsMode)
		{
			xpAdd.SetActive(xprep);
			xpAddValeur.text = gears.valeurP.ToString();
		}
		if (source.vsMode == true)
		{
			xpAdd.SetActive(false);
		}
		// For any nb other than 1, the marker keeps whatever text it already had.
		if (nb == 1)
		{
			bonneRepText.GetComponent<Text>().text = "+1";
		}
		yield return new UnityEngine.WaitForSeconds(0.8f);
		if (Brep == true)
		{
			Fleches(false, true);
		}
		if (Mrep == true)
		{
			Fleches(true, false);
		}
		yield return new UnityEngine.WaitForSeconds(0.125f);
		Fleches(false, false);
		xpAdd.SetActive(false);
		bonneRepText.SetActive(false);
		mauvaiseRepText.SetActive(false);
	}
	
	public virtual void Fleches(bool bas, bool haut)
	{
		// haut drives the upper arrow and bas the lower one; passing false for both hides both
		// arrows.
		fleche.enabled = haut;
		flecheBas.enabled = bas;
	}
	
	public virtual void Gear()
	{
		numbGear1.text = player.currentGear.ToString();
	}
	
	public virtual void ShowPLTime(bool bo)
	{
		finTime1.enabled = bo;
		// The text is assigned even when bo is false, so hiding the label still refreshes its
		// value.
		finTime1.text = raceM.tmpPl.ToString();
	}
	
	public virtual void ShowEnTime(bool bo)
	{
		// A non-automatic opponent uses the time recorded by raceM; an automatic one uses entry 7
		// of source.tempsToListe.
		if (ennemi.automatic == false)
		{
			finTime2.enabled = bo;
			finTime2.text = raceM.tmpEn.ToString();
		}
		if (ennemi.automatic == true)
		{
			finTime2.enabled = bo;
			finTime2.text = source.tempsToListe[7].ToString();
		}
	}
	
	/// <summary>
	/// The format prints minutes, then seconds within the minute, then hundredths. For 75.37 the
	/// result is "01:15:37".
	/// </summary>
	public virtual string ChronoM(float time)
	{
		// Both the seconds and the hundredths are truncated, not rounded. Minutes have no cap, so
		// 3600 s prints as "60:00:00".
		int seconds = (int)(UnityEngine.Mathf.Floor(time) + 0.01f);
		int minutes = seconds / 60;
		seconds %= 60;
		int hundredths = (int)(time * 100);
		hundredths %= 100;
		return string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, hundredths);
	}
	
	/// <summary>
	/// Runs once from Start. The new total is computed before the 1.1 s wait, so any change to
	/// infoP.xpPoints during the wait is overwritten when the total is written back.
	/// </summary>
	public virtual IEnumerator Experience()
	{
		if (!source.vsMode)
		{
			xpPan.SetActive(true);
			pointX.enabled = true;
			int tmpXP = infoP.xpPoints + gears.valeurP;
			yield return new UnityEngine.WaitForSeconds(1.1f);
			pointX.text = tmpXP.ToString();
			infoP.xpPoints = tmpXP;
		}
		if (source.vsMode == true)
		{
			pointX.enabled = false;
		}
	}
	
	public virtual void ExperienceBonus()
	{
		// When etoiles is 0 outside vs mode, nothing changes here, and the star panel keeps its
		// current state (hidden since Start).
		if (!source.vsMode && infoP.etoiles != 0)
		{
			bonStar.SetActive(true);
			textStar.text = infoP.etoiles.ToString();
		}
		if (source.vsMode == true)
		{
			bonStar.SetActive(false);
		}
	}
	
	public virtual void TableauOFF()
	{
		for (int i = 0; i < huitieme.Length; i++)
		{
			huitieme[i].SetActive(false);
		}
		for (int i = 0; i < quart.Length; i++)
		{
			quart[i].SetActive(false);
		}
		for (int i = 0; i < finale.Length; i++)
		{
			finale[i].SetActive(false);
		}
	}
	
	/// <summary>
	/// Shows the bracket for the current course. The etat value picks which arrays are revealed: 8,
	/// 4 or 1. The first two revealed entries get the name at nomsListe[7] and the opponent's name.
	/// Any other etat only sets the title and prizes.
	/// </summary>
	public virtual void TableauON()
	{
		vs.SetActive(false);
		textTitre.text = raceM.vil[0];
		textPos1Stat.text = loc.locTextGeneral.locPOS1[loc.langue];
		textPos2Stat.text = loc.locTextGeneral.locPOS2[loc.langue];
		textPos1Prix.text = raceM.vil[4] + "$";
		// int.Parse throws if vil[4] is not an integer. Integer division rounds down, so "125"
		// gives "62$".
		textPos2Prix.text = int.Parse(raceM.vil[4]) / 2 + "$";
		if (source.masterSeriesInfo[source.currentCourseMS].etat == 8)
		{
			for (int i = 0; i < huitieme.Length; i++)
			{
				huitieme[i].SetActive(true);
			}
			quart[2].SetActive(true);
			quart[3].SetActive(true);
			finale[2].SetActive(true);
			finale[3].SetActive(true);
			finale[4].SetActive(true);
			finale[5].SetActive(true);
			finale[6].SetActive(true);
			finale[7].SetActive(true);
			finale[8].SetActive(true);
			finale[9].SetActive(true);
			finale[10].SetActive(true);
			huitieme[0].GetComponent<Text>().text = source.nomsListe[7];
			// opposant is treated as 1-based, so opposant 3 reads nomsListe[2].
			huitieme[1].GetComponent<Text>().text = source.nomsListe[source.masterSeriesInfo[source.currentCourseMS].opposant - 1];
		}
		if (source.masterSeriesInfo[source.currentCourseMS].etat == 4)
		{
			for (int i = 0; i < quart.Length; i++)
			{
				quart[i].SetActive(true);
			}
			finale[2].SetActive(true);
			finale[3].SetActive(true);
			finale[4].SetActive(true);
			finale[5].SetActive(true);
			finale[6].SetActive(true);
			finale[7].SetActive(true);
			finale[8].SetActive(true);
			finale[9].SetActive(true);
			finale[10].SetActive(true);
			quart[0].GetComponent<Text>().text = source.nomsListe[7];
			quart[1].GetComponent<Text>().text = source.nomsListe[source.masterSeriesInfo[source.currentCourseMS].opposant - 1];
		}
		if (source.masterSeriesInfo[source.currentCourseMS].etat == 1)
		{
			finale[0].SetActive(true);
			finale[1].SetActive(true);
			finale[2].SetActive(true);
			finale[3].SetActive(true);
			finale[4].SetActive(true);
			finale[5].SetActive(true);
			finale[6].SetActive(true);
			finale[7].SetActive(true);
			finale[8].SetActive(true);
			finale[9].SetActive(true);
			finale[10].SetActive(true);
			finale[0].GetComponent<Text>().text = source.nomsListe[7];
			finale[1].GetComponent<Text>().text = source.nomsListe[source.masterSeriesInfo[source.currentCourseMS].opposant - 1];
		}
	}
	
	public virtual void VSMode(bool bo)
	{
		texJoueur7.SetActive(bo);
		texJoueur8.SetActive(bo);
		texJoueur7.GetComponent<Text>().text = source.nomsListe[7];
		texJoueur8.GetComponent<Text>().text = source.nomsListe[8];
		// etatRec 5 dims the second name and enlarges the first; 3 or below does the opposite.
		// Other values, such as 4, leave both styles unchanged.
		if (source.masterSeriesInfo[source.currentCourseMS].etatRec == 5)
		{
			texJoueur8.GetComponent<Text>().color = new UnityEngine.Color(1, 1, 1, 0.5f);
			texJoueur7.GetComponent<Text>().fontSize = 30;
		}
		if (source.masterSeriesInfo[source.currentCourseMS].etatRec <= 3)
		{
			texJoueur7.GetComponent<Text>().color = new UnityEngine.Color(1, 1, 1, 0.5f);
			texJoueur8.GetComponent<Text>().fontSize = 30;
		}
		// finale[9] is turned on even when bo is false.
		finale[9].SetActive(true);
		vs.SetActive(bo);
	}
	
	/// <summary>
	/// With bo true, the overlay plays the fade-in, is switched off after 2 s, and has its alpha
	/// set to 0. Start and FadeOUT both call it this way.
	/// </summary>
	public virtual IEnumerator FadeIN(bool bo)
	{
		imageFadeINR.SetActive(bo);
		imageFadeINR.GetComponent<UnityEngine.Animator>().SetBool("fadeIN", bo);
		yield return new UnityEngine.WaitForSeconds(2);
		imageFadeINR.SetActive(!bo);
		UnityEngine.Color fadeColor = imageFadeINR.GetComponent<Image>().color;
		fadeColor.a = 0;
		imageFadeINR.GetComponent<Image>().color = fadeColor;
	}
	
	/// <summary>
	/// Unlike FadeOUT, this does not wait, and it does not chain back into a fade-in, so the
	/// overlay stays active when bo is true.
	/// </summary>
	public virtual void FadeOUTRace(bool bo)
	{
		imageFadeINR.SetActive(bo);
		imageFadeINR.GetComponent<UnityEngine.Animator>().SetBool("fadeIN", !bo);
	}
	
	public virtual IEnumerator FadeOUT(bool bo)
	{
		imageFadeINR.SetActive(bo);
		imageFadeINR.GetComponent<UnityEngine.Animator>().SetBool("fadeIN", !bo);
		// After the 2.1 s fade-out, the screen fades back in automatically.
		yield return new UnityEngine.WaitForSeconds(2.1f);
		StartCoroutine(FadeIN(true));
	}
	
	/// <summary>
	/// Adds nine opaque colours, indexed 0 to 8. A second call would append copies after them,
	/// which leaves indices 0 to 8 unchanged.
	/// </summary>
	public virtual void ColorAddPlayer()
	{
		couleursP.Add(new UnityEngine.Color(0.13f, 0.35f, 0.74f, 1));
		couleursP.Add(new UnityEngine.Color(0.43f, 0.18f, 0.94f, 1));
		couleursP.Add(new UnityEngine.Color(0.91f, 0.5f, 0.11f, 1));
		couleursP.Add(new UnityEngine.Color(0, 0, 0, 1));
		couleursP.Add(new UnityEngine.Color(0.88f, 0.35f, 0.83f, 1));
		couleursP.Add(new UnityEngine.Color(0.91f, 0.1f, 0.22f, 1));
		couleursP.Add(new UnityEngine.Color(0.61f, 1, 0.19f, 1));
		couleursP.Add(new UnityEngine.Color(0.19f, 0.99f, 1, 1));
		couleursP.Add(new UnityEngine.Color(1, 1, 1, 1));
	}
	
	public virtual void SetColorsP()
	{
		// Any value outside 0 to 8 matches no case, so both colours keep their previous values.
		switch (colChangeP)
		{
			case 0:
			{
				imageColP.color = couleursP[0];
				casqueT.color = couleursP[0];
				break;
			}
			case 1:
			{
				imageColP.color = couleursP[1];
				casqueT.color = couleursP[1];
				break;
			}
			case 2:
			{
				imageColP.color = couleursP[2];
				casqueT.color = couleursP[2];
				break;
			}
			case 3:
			{
				imageColP.color = couleursP[3];
				casqueT.color = couleursP[3];
				break;
			}
			case 4:
			{
				imageColP.color = couleursP[4];
				casqueT.color = couleursP[4];
				break;
			}
			case 5:
			{
				imageColP.color = couleursP[5];
				casqueT.color = couleursP[5];
				break;
			}
			case 6:
			{
				imageColP.color = couleursP[6];
				casqueT.color = couleursP[6];
				break;
			}
			case 7:
			{
				imageColP.color = couleursP[7];
				casqueT.color = couleursP[7];
				break;
			}
			case 8:
			{
				imageColP.color = couleursP[8];
				casqueT.color = couleursP[8];
				break;
			}
		}
	}
	
	public virtual void PlayerInfoP()
	{
		// This copies the saved colour index only; SetColorsP must be called afterwards for the
		// colour to appear.
		colChangeP = infoP.couleur;
	}
	
	public virtual void Main()
	{
	}
}
