/*
 * Runs the quiz side of a racing game: it loads encrypted question files, asks arithmetic or
 * multiple-choice questions, and turns each answer into gear shifts, drag changes, points and
 * bonus tokens for the player's car. Start fills the number pools and launches SetSource, which
 * decrypts the course file and, after a one-second wait, fills questionsLG1 from it; master-series
 * races also load a bonus file at once. Each question is taken from the head of questionsLG1 or
 * generated from the pools, and its choices are shuffled through pickElement or pickElement2. A
 * button calls Attribution, which passes 1 to gearCheckrep only for the correct choice. gearBonRep
 * and gearBadRep then move the question between the pending, good and bad lists, adjust the car,
 * and schedule the next question through gearModeQuestion or MasterQuestion.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.IO;
using System.Security.Cryptography;
using System;
using System.Text;


[System.Serializable]
public class Gears_Quest_Script : MonoBehaviour {

	/// <summary>
	/// Persistent data folder, set by SetSource; SetBonus prefixes it to the bonus file name, so it
	/// must be set before GarnirBonus runs.
	/// </summary>
	public string path;
	public string dataFileName;
	public string nom;
	/// <summary>
	/// Raw Base64 text of the last file read, kept before decrypt turns it into question lines.
	/// </summary>
	public string tmpTransfert;

	public int course;

	public AudioSource sonGoodRep;
	public AudioSource sonBadRep;
	public AudioSource sonAchat;
	public AudioSource sonBon1;
	public AudioSource sonBon6;
	public AudioSource sonGearPlus;
	public AudioSource sonSel;
	public AudioSource sonBip;
	public AudioSource sonCarLoop;
	public AudioSource sonDepart;
	public AudioSource sonGear;

	public localisation loc;
	public hubTextes hub;
	public master source;
	public infoPlayer infoP;
	public raceManager raceM;
	public masterSManager raceMS;
	public tutorial tutorial;
	public UImasterS1 uiMs;
	public CarScript player;
	public UI_elements ui;
	public CarcameraScript camP;

	/// <summary>
	/// In regular mode an answer only leads to another question while this stays true.
	/// </summary>
	public bool questON = true;

	/// <summary>
	/// Options of the current generated arithmetic question; in every branch index 1 holds the
	/// correct result and indexes 0 and 2 hold wrong values.
	/// </summary>
	private List<int> QuestArray = new List<int>();

	/// <summary>
	/// Streak of consecutive correct regular-mode answers; any wrong answer resets it, and MiniB or
	/// ActMBonus reset it when it is converted or spent.
	/// </summary>
	private int seqMB;
	/// <summary>
	/// Bonus tokens; MiniB and the gear-6 branch of gearBonRep add one only while it is at most 1,
	/// so it tops out at 2, and ActionMiniB spends one per shift.
	/// </summary>
	public int seqBonus;
	/// <summary>
	/// Answer counter used on course 0: gearBonRep stops asking once it equals 3, and gearBadRep
	/// re-asks only for the first two wrong answers.
	/// </summary>
	public int qualC;

	public UnityEngine.UI.Text mathQuestionUI;
	public UnityEngine.UI.Text mathRep1textUI;
	public UnityEngine.UI.Text mathRep2textUI;
	public UnityEngine.UI.Text mathRep3textUI;
	public UnityEngine.UI.Button mathBout1;
	public UnityEngine.UI.Button mathBout2;
	public UnityEngine.UI.Button mathBout3;
	public UnityEngine.UI.Image mathBout1Image;
	public UnityEngine.UI.Image mathBout2Image;
	public UnityEngine.UI.Image mathBout3Image;
	string matquestionTexte = string.Empty;
	int matreponseA;
	int matreponseB;
	int matreponseC;

	public UnityEngine.UI.Text ch2QuestionUI;
	public UnityEngine.UI.Text ch2Rep1textUI;
	public UnityEngine.UI.Text ch2Rep2textUI;
	public UnityEngine.UI.Button ch2Bout1;
	public UnityEngine.UI.Button ch2Bout2;
	public UnityEngine.UI.Image ch2Bout1Image;
	public UnityEngine.UI.Image ch2Bout2Image;
	string ch2QuestionTexte = string.Empty;
	string ch2ReponseA = string.Empty;
	string ch2ReponseB = string.Empty;

	public UnityEngine.UI.Text ch3QuestionUI;
	public UnityEngine.UI.Text ch3QuestionImageUI;
	public UnityEngine.UI.Text ch3Rep1textUI;
	public UnityEngine.UI.Text ch3Rep2textUI;
	public UnityEngine.UI.Text ch3Rep3textUI;
	public UnityEngine.UI.Button ch3Bout1;
	public UnityEngine.UI.Button ch3Bout2;
	public UnityEngine.UI.Button ch3Bout3;
	public UnityEngine.UI.Image ch3Bout1Image;
	public UnityEngine.UI.Image ch3Bout2Image;
	public UnityEngine.UI.Image ch3Bout3Image;
	public UnityEngine.UI.Image imageQuest;
	string ch3QuestionTexte = string.Empty;
	string ch3QuestionTexteUI = string.Empty;
	string ch3ReponseA = string.Empty;
	string ch3ReponseB = string.Empty;
	string ch3ReponseC = string.Empty;

	public GameObject boutChange;
	/// <summary>
	/// Permutation of mathArray or ch3Array: entry k is the QuestArray index or question field
	/// shown on button k, so the button whose entry is 1 shows the correct answer. pickElement2
	/// does the same for the two-choice panel.
	/// </summary>
	int[] pickElement;
	int[] pickElement2;

	/// <summary>
	/// Indexes that get shuffled: 0..2 into QuestArray, and 1..3 or 1..2 into the '#' fields of a
	/// question line, where field 1 is the correct answer.
	/// </summary>
	int[] mathArray = new int[]{0,1,2};
	int[] ch3Array = new int[]{1,2,3};
	int[] ch2Array = new int[]{1,2};

	public bool on;
	/// <summary>
	/// Panel of the live question: 1 arithmetic, 2 two-choice, 3 three-choice; ShowAnswer and
	/// nbChoix read it to find the buttons, and both also accept 5.
	/// </summary>
	public int typeQuest = 1;
	/// <summary>
	/// 1 to 6 selects a layout in gearMathQuestion, 10 marks a master-list question and 15 a bonus
	/// question; gearBonRep and gearBadRep branch on it.
	/// </summary>
	public int typeQ;
	public int valeurP;
	public int totalValeur;

	/// <summary>
	/// Delay before the next regular-mode question; each correct answer cuts 0.05 s and a wrong one
	/// resets it to 1 s.
	/// </summary>
	private float timeQuest = 0.5f;
	/// <summary>
	/// Category code (field 4) of the current list question; TransDirect records it on a wrong
	/// answer.
	/// </summary>
	public int numQuest;

	/// <summary>
	/// Pending questions, always asked from index 0. Good and Bad hold answered ones for refills;
	/// Bonus holds bonus-file lines picked by per-subject counters.
	/// </summary>
	public List<string> questionsLG1 = new List<string>();
	public List<string> questionsLG1Good = new List<string>();
	public List<string> questionsLG1Bad = new List<string>();
	public List<string> questionsBonus = new List<string>();
	public string questBonSource;
	/// <summary>
	/// Thousands base of the last category code, subtracted in SetQuestType to get the offset
	/// inside the category.
	/// </summary>
	int determinant;

	public int cat;

	/// <summary>
	/// 0 marks a list question asked in regular mode, 1 a master-list question and 6 a generated
	/// arithmetic question; GoodA, BadA and BadMS only move list entries for 0 and 1.
	/// </summary>
	public int provenance;

	private List<int> QuestFast = new List<int>();
	/// <summary>
	/// Counts list questions answered with provenance 0; qualMathQuestion compares it to decide
	/// when gears 5 and 6 switch to generated arithmetic.
	/// </summary>
	public int mathQ;


	/// <summary>
	/// '#' fields of the current list line: 0 question text, 1 correct answer, 2 and 3 other
	/// answers, 4 category code, 5 image flag (99 for none), 6 image name.
	/// </summary>
	public string[] question;
	/// <summary>
	/// Operand combined with the pool values in every generated arithmetic question.
	/// </summary>
	public int chiffre;
	/// <summary>
	/// Shuffled pools: nbA holds 2 to 9, nbB 3 to 10, nbC random 14 to 63; each question consumes
	/// index 0 and RegarnirMath refills a pool once it is empty.
	/// </summary>
	public List<int> nbA = new List<int>();
	public  List<int> nbB =new  List<int>();
	public  List<int> nbC = new List<int>();
	public int type;
	// Use this for initialization
	void Start ()
	{
		// Read before SetSource reloads currentCourseMS from PlayerPrefs, so it holds the value
		// master had when the scene started.
		course = source.currentCourseMS;
		pickElement2 = new int[2];
		pickElement = new int[3];
		// Besides hiding the panels, these calls reset button colours, interactivity and the green
		// answer markers.
		mathEnabledText(false);
		Ch2EnabledText(false);
		Ch3EnabledText(false,false,false);
		// StartCoroutine runs SetSource synchronously up to its first yield, so path and
		// hub.questions are set before GarnirBonus below uses path; questionsLG1 fills one second
		// later.
		StartCoroutine(SetSource());
		on = false;
		boutChange.SetActive(false);
		// Pools must be filled before the first arithmetic question reads index 0.
		MathGarnirA ();
		MathGarnirB ();
		MathGarnirC ();
		// Bonus lines are loaded only for master-series races outside practice and not for course
		// 80.
		if (source.masterS == true && !source.pMode && source.currentCourseMS != 80)
			GarnirBonus ();
	}

	public void AudioON(AudioSource source)
	{
		source.GetComponent<AudioSource>().Play();
	}
	public void AudioOFF(AudioSource source)
	{
		source.GetComponent<AudioSource>().Stop();
	}

	/// <summary>
	/// Loads and decrypts the question file for the current mode, waits one second, then builds
	/// questionsLG1.
	/// </summary>
	public IEnumerator SetSource ()
	{
		path = Application.persistentDataPath;
		source.currentCourse = PlayerPrefs.GetInt ("currentCourse");
		source.currentCourseMS = PlayerPrefs.GetInt ("currentCourseMS");
		// Practice mode clears regulier, so the regular "C" file is never read in practice.
		if (source.pMode == true)
			source.regulier = false;
		if (source.regulier == true) {
			// Example: currentCourse 4 reads persistentDataPath + "/C4.txt"; the master branch
			// below reads, for course 12, "/12.txt". If both flags are set, the master file
			// replaces hub.questions.
			nom = "/C" + source.currentCourse.ToString () + ".txt";
			dataFileName = path + nom;
			tmpTransfert = File.ReadAllText (dataFileName);
			hub.questions = decrypt (tmpTransfert);
			camP.zoomMax = 0.5f;
			camP.timeMax = 1.5f;
		}

		if (source.masterS == true) {
			nom = "/" + source.currentCourseMS.ToString () + ".txt";
			dataFileName = path + nom;
			tmpTransfert = File.ReadAllText (dataFileName);
			hub.questions = decrypt (tmpTransfert);
		}
		// Until this wait ends questionsLG1 is empty, so no list question can be asked in the
		// first second.
		yield return new WaitForSeconds (1f);



		GarnirListesQ ();
	}

	public void GarnirListesQ ()
	{
		// qt is one past the last line to read and qmin the first line kept; with neither flag
		// matching, both stay 0 and no lines are added.
		int qt = 0;
		int qmin = 0;
		if(source.masterS == true && source.masterSeriesInfo[source.currentCourseMS].etat >= 8){
			qt = 8;
			qmin = 0;
		}
		if(source.masterS == true && source.masterSeriesInfo[source.currentCourseMS].etat <= 4){
			qt = 16;
			qmin = 8;
		}
		// etat 1 also satisfied the etat <= 4 test, so this block overrides qmin back to 0 and all
		// 16 lines are taken, later trimmed to 8.
		if(source.masterS == true && source.masterSeriesInfo[source.currentCourseMS].etat == 1){
			qt = 16;
			qmin = 0;
		}
		// Regular courses 0 to 9 use 3 questions and later courses use 6. Practice mode overrides
		// everything with all 16.
		if(source.regulier == true && source.currentCourse <= 9) qt = 3;
		if(source.regulier == true && source.currentCourse >= 10) qt = 6;
		if(source.pMode == true) { qt = 16; qmin = 0; }
		for (int i = 0; i < qt; i++) {

			// Each line is split on '#' and field 4 parsed as the category code; int.Parse throws
			// if the line is shorter or the field is not a number, and lines below qmin are parsed
			// but not kept.
			string[] quest = hub.questions.Split ('\n');
			string[] line = quest [i].Split ('#');
			
			string hs = quest [i];
			int cat = int.Parse (line [4]);
			SetCategorieD (cat);

			if(i >= qmin && i <= qt){
				SetQuestListes (cat, hs);				
			}
		}
		// Worked case: 16 lines are shuffled, then removing indexes 15 down to 8 leaves 8 random
		// ones; removing from the top keeps each lower index valid as the list shrinks.
		if (source.masterS == true && source.masterSeriesInfo[source.currentCourseMS].etat == 1){
			Shuffle (questionsLG1);
			questionsLG1.RemoveAt(15);
			questionsLG1.RemoveAt(14);
			questionsLG1.RemoveAt(13);
			questionsLG1.RemoveAt(12);
			questionsLG1.RemoveAt(11);
			questionsLG1.RemoveAt(10);
			questionsLG1.RemoveAt(9);
			questionsLG1.RemoveAt(8);

		}
		// Questions are always taken from index 0, so this shuffle sets the order in which they
		// are asked.
		Shuffle (questionsLG1);
	}
	/// <summary>
	/// Hides every panel and the arrows, waits nb seconds, then asks a regular-mode question
	/// through qualMathQuestion or, in practice, a list question through MasterQuestion; master
	/// races outside practice get nothing here.
	/// </summary>
	public IEnumerator gearModeQuestion (float nb)
	{
		on = false;
		Ch3EnabledText(false,false,false);
		mathEnabledText(false);
		Ch2EnabledText(false);
		ui.Fleches(false,false);

		yield return new WaitForSeconds (nb);
		if (source.regulier == true && !source.pMode) {
			qualMathQuestion ();
		}
		if (source.pMode == true) {MasterQuestion();}
		
	}
	/// <summary>
	/// Refills only the pools a question has emptied, so the next question can always read index 0.
	/// </summary>
	public void RegarnirMath()
	{
		if (nbA.Count == 0) MathGarnirA ();
		if (nbB.Count == 0) MathGarnirB ();
		if (nbC.Count == 0) MathGarnirC ();
	}
	/// <summary>
	/// Builds the regular-mode question from the current gear: gears 1 to 2 add, 3 subtracts, 4
	/// multiplies (or divides from course 10), and gears 5 to 6 draw list questions before falling
	/// back to longer sums.
	/// </summary>
	public void qualMathQuestion ()
	{
		mathEnabledText(true);
		Ch2EnabledText (false);
		Ch3EnabledText(false,false,false);
		boutChange.GetComponent<Button> ().interactable = true;
		// Button k will show QuestArray[pickElement[k]].
		pickElement = (int[])ShuffleThis (mathArray).ToBuiltin (typeof(int));
		cat = 0;
		int mathstt = 0;
		QuestArray = new List<int>();
		if (source.currentCourse <= 9) {
			// Example: chiffre 3 and nbA[0] 5 give mathstt 8 and QuestArray [10, 8, 9]; with
			// pickElement [2, 0, 1] the buttons show 9, 10 and 8, and the third carries the 1 that
			// marks it correct.
			if (player.currentGear <= 2) {
				mathstt = chiffre + nbA[0];
				matquestionTexte = chiffre + " + " + nbA[0];
				QuestArray.Add (mathstt + 2);
				QuestArray.Add (mathstt);
				QuestArray.Add (mathstt + 1);
				AffPetitBout (matquestionTexte, QuestArray [pickElement [0]], QuestArray [pickElement [1]] , QuestArray [pickElement [2]]);
				typeQuest = 1;
				valeurP = 5;
				provenance = 6;
				nbA.RemoveAt(0);
				RegarnirMath();
			}
				
			if (player.currentGear == 3) {
				// Example: nbC[0] 20 and chiffre 3 ask "20 - 3" with options 19, 17, 16.
				mathstt = nbC[0] - chiffre;
				matquestionTexte = nbC[0] + " - " + chiffre;
				QuestArray.Add (mathstt + 2);
				QuestArray.Add (mathstt);
				QuestArray.Add (mathstt - 1);
				AffPetitBout (matquestionTexte, QuestArray [pickElement [0]], QuestArray [pickElement [1]] , QuestArray [pickElement [2]]);
				typeQuest = 1;
				valeurP = 5;
				provenance = 6;
				nbC.RemoveAt(0);
				RegarnirMath();
			}
			if (player.currentGear == 4) {
				// Example: chiffre 3 and nbB[0] 7 give 21, with options 14, 21 and 27.
				mathstt = chiffre * nbB[0];
				matquestionTexte = chiffre + " X " + nbB[0];
				QuestArray.Add (mathstt - nbB[0]);
				QuestArray.Add (mathstt);
				QuestArray.Add (chiffre * (nbB[0] + 2));

				AffPetitBout (matquestionTexte, QuestArray [pickElement [0]], QuestArray [pickElement [1]] , QuestArray [pickElement [2]]);
				typeQuest = 1;
				valeurP = 10;
				provenance = 6;
				nbB.RemoveAt(0);
				RegarnirMath();
			}
			// At gears 5 and 6, while mathQ is 0 to 2 the question comes from questionsLG1 with
			// provenance 0; after that it is a three-term sum.
			if (player.currentGear >= 5) {
				if (mathQ == 0) { mathEnabledText(false); provenance = 0; QuestSource (questionsLG1, 0); }
				if (mathQ == 1) { mathEnabledText(false); provenance = 0; QuestSource (questionsLG1, 0); }
				if (mathQ == 2) { mathEnabledText(false); provenance = 0; QuestSource (questionsLG1, 0); }
				if (mathQ >= 3) {
					mathEnabledText(true);
					// Example: nbC[0] 20, chiffre 3 and nbB[0] 7 give 30, with options 28, 30, 32;
					// two pool values are consumed.
					mathstt = nbC [0] + chiffre + nbB [0];
					QuestArray.Add(mathstt-2);
					QuestArray.Add(mathstt);
					QuestArray.Add(mathstt+2);
					matquestionTexte = nbC [0] + "+" + chiffre + "+" + nbB [0];
					AffPetitBout (matquestionTexte, QuestArray [pickElement [0]], QuestArray [pickElement [1]] , QuestArray [pickElement [2]]);
					typeQuest = 1;
					valeurP = 10;
					provenance = 6;
					nbC.RemoveAt(0);
					nbB.RemoveAt(0);
					RegarnirMath();
					provenance = 6;
				}
			}
		}
		// Courses 10 and up follow the same gear pattern, except gear 4 asks a division and gears
		// 5 to 6 stay on list questions longer.
		if (source.currentCourse >= 10) {
			if (player.currentGear <= 2) {
				mathstt = chiffre + nbA[0];
				matquestionTexte = chiffre + " + " + nbA[0];
				QuestArray.Add (mathstt + 2);
				QuestArray.Add(mathstt);
				QuestArray.Add(mathstt + 1);
				AffPetitBout (matquestionTexte, QuestArray [pickElement [0]], QuestArray [pickElement [1]] , QuestArray [pickElement [2]]);
				typeQuest = 1;
				valeurP = 5;
				provenance = 6;
				nbA.RemoveAt(0);
				RegarnirMath();
			}
				
			if (player.currentGear == 3) {
				mathstt = nbC[0] - chiffre;
				matquestionTexte = nbC[0] + " - " + chiffre;
				QuestArray.Add (mathstt + 2);
				QuestArray.Add (mathstt);
				QuestArray.Add (mathstt - 1);
				AffPetitBout (matquestionTexte, QuestArray [pickElement [0]], QuestArray [pickElement [1]] , QuestArray [pickElement [2]]);
				typeQuest = 1;
				valeurP = 5;
				provenance = 6;
				nbC.RemoveAt(0);
				RegarnirMath();
			}
			if (player.currentGear == 4) {
				// The dividend is built as a product so the division is exact: chiffre 3 and
				// nbB[0] 7 ask "21 / 3" with options 6, 7, 8.
				int nb = chiffre * nbB [0];
				mathstt = nb / chiffre;
				matquestionTexte = nb + " / " + chiffre;
				QuestArray.Add (mathstt - 1);
				QuestArray.Add (mathstt);
				QuestArray.Add (mathstt + 1);
				AffPetitBout (matquestionTexte, QuestArray [pickElement [0]], QuestArray [pickElement [1]] , QuestArray [pickElement [2]]);
				typeQuest = 1;
				valeurP = 10;
				provenance = 6;
				nbB.RemoveAt(0);
				RegarnirMath();
			}
			if (player.currentGear >= 5) {
				mathEnabledText(false);
				if (mathQ == 0) { provenance = 0; QuestSource (questionsLG1, 0); }
				if (mathQ == 1) { provenance = 0; QuestSource (questionsLG1,0); }
				if (mathQ == 2) {provenance = 0; QuestSource (questionsLG1,0); }
				if (mathQ == 3) {provenance = 0; QuestSource (questionsLG1,0); }
				if (mathQ == 4) {provenance = 0; QuestSource (questionsLG1,0); }
				if (mathQ == 5) {provenance = 0; QuestSource (questionsLG1,0); }
				// From mathQ 6 the list is still preferred; the "(a+b)-c" question is generated
				// only once it is empty, e.g. 20, 3 and 5 give 18 with options 16, 18, 20.
				if (mathQ >= 6){
					if (questionsLG1.Count != 0) {
						provenance = 0;
						QuestSource(questionsLG1, 0);
					} else {
						mathEnabledText(true);
						mathstt = nbC [0] + chiffre - nbA [0];
						QuestArray.Add (mathstt-2);
						QuestArray.Add (mathstt);
						QuestArray.Add (mathstt + 2);
						matquestionTexte = "(" + nbC [0] + "+" + chiffre + ")-" + nbA [0];
						AffPetitBout (matquestionTexte, QuestArray [pickElement [0]], QuestArray [pickElement [1]] , QuestArray [pickElement [2]]);
						typeQuest = 1;
						valeurP = 10;
						provenance = 6;
						nbA.RemoveAt (0);
						nbC.RemoveAt (0);
						RegarnirMath ();
						provenance = 6;
					}
				}
				// Overrides whatever valeurP QuestSource or the generated branch set, so every
				// gear 5 to 6 question here is worth 15.
				valeurP = 15;
			}
		}
	}

	/// <summary>
	/// Appends 2 to 9 to nbA and shuffles the whole list.
	/// </summary>
	public void MathGarnirA()
	{
		for (int i = 0; i < 8; i++) {
			nbA.Add (i+2);
		}
		ShuffleThisMath (nbA);
	}

	public void MathGarnirB()
	{
		for (int i = 0; i < 8; i++) {
			// i + 10 - i * 2 equals 10 - i, so i from 0 to 7 yields 10 down to 3.
			int nbB1 = i + 10 - i * 2;
			nbB.Add (nbB1);
		}
		ShuffleThisMath (nbB);
	}

	public void MathGarnirC()
	{
		for (int i = 0; i < 10; i++) {
			// The int overload of Random.Range excludes its maximum, giving 14 to 63; duplicates
			// are possible.
			int nbC1 = UnityEngine.Random.Range (14,64);
			nbC.Add (nbC1);
		}
		ShuffleThisMath (nbC);
	}


	/// <summary>
	/// Sets panel visibility and provenance from typeQ, then asks the head of questionsLG1;
	/// QuestSource sets the panels again from the line's own type, so the final layout follows the
	/// line. typeQ 4, 5 and 6 behave the same.
	/// </summary>
	public void gearMathQuestion ()
	{
		Ch3EnabledText(false,false,false);
		mathEnabledText(false);
		Ch2EnabledText (false);
		pickElement = (int[])ShuffleThis (mathArray).ToBuiltin (typeof(int));
		pickElement2 = (int[])ShuffleThis (ch2Array).ToBuiltin (typeof(int));

		if (typeQ == 1) {
			Ch3EnabledText(false,true,true);
			mathEnabledText(false);
			Ch2EnabledText (false);
			provenance = 1;
			QuestSource (questionsLG1, 0);
		}
		if (typeQ == 2) {
			Ch3EnabledText(false,false,false);
			mathEnabledText(false);
			Ch2EnabledText (true);
			provenance = 2;
			typeQuest = 2;
			QuestSource (questionsLG1, 0);
		}
		if (typeQ == 3) {
			mathEnabledText(false);
			Ch2EnabledText (false);
			Ch3EnabledText (true, false,true);
			provenance = 3;
			QuestSource (questionsLG1, 0);
		}
		if (typeQ == 4) {
			mathEnabledText(false);
			Ch2EnabledText (false);
			Ch3EnabledText (true,false, true);
			provenance = 4;
			QuestSource (questionsLG1, 0);
		}
		if (typeQ == 5) {
			mathEnabledText(false);
			Ch2EnabledText (false);
			Ch3EnabledText (true,false, true);
			provenance = 4;
			QuestSource (questionsLG1, 0);
		}
		if (typeQ == 6) {
			mathEnabledText(false);
			Ch2EnabledText (false);
			Ch3EnabledText (true,false, true);
			provenance = 4;
			QuestSource (questionsLG1, 0);
		}
	}

	/// <summary>
	/// Asks the next master-list question. With an empty list, practice mode moves the wrongly
	/// answered questions back in but asks nothing in this call; otherwise a bonus question starts
	/// only when the bad list is empty too, outside versus mode, with qType 0 to 3.
	/// </summary>
	public void MasterQuestion(){
		Ch3EnabledText (false,false,false);
		mathEnabledText(false);
		Ch2EnabledText (false);
		typeQ = 10;
		if (questionsLG1.Count != 0) {
			provenance = 1;
			boutChange.GetComponent<Button> ().interactable = true;
			QuestSource (questionsLG1, 0);
		}
		else if (questionsLG1.Count == 0 && source.pMode == true) {
			RegarnirListeQMast (questionsLG1Bad, questionsLG1);
			boutChange.GetComponent<Button>().image.enabled = false;
		}

		else if (questionsLG1.Count == 0 && questionsLG1Bad.Count == 0 && source.vsMode == false && raceMS.qType <= 3) {
			BonusQuestion ();
		}
	}
	/// <summary>
	/// Asks the bonus line at the index kept in infoP for the current subject; gearBonRep raises
	/// that index after a correct answer, so the next call shows the next line, while a wrong
	/// answer leaves it. A qType above 3 asks nothing.
	/// </summary>
	public void BonusQuestion(){
		uiMs.bonStar.SetActive (true);
		uiMs.ExperienceBonus ();
		Ch3EnabledText (false,false,false);
		mathEnabledText(false);
		Ch2EnabledText (false);
		boutChange.GetComponent<Button> ().interactable = false;
		typeQ = 15;
		if (questionsBonus.Count != 0) { 
			provenance = 2;
			if (raceMS.qType == 0)
				QuestSource (questionsBonus, infoP.indArts);
			else if (raceMS.qType == 1)
				QuestSource (questionsBonus, infoP.indHist);
			else if (raceMS.qType == 2) 
				QuestSource (questionsBonus, infoP.indGeo);
			else if (raceMS.qType == 3) 
				QuestSource (questionsBonus, infoP.indSciences);
			else {}
		} 
	}

	/// <summary>
	/// Picks the bonus file by subject and language: langue 0 selects the _eFR file and any other
	/// value _eENG. A qType outside 0 to 3 leaves nom as set by SetSource.
	/// </summary>
	public void SetBonus()
	{
		if (raceMS.qType == 0) if (loc.langue == 0) nom = "/bonArts_eFR.txt"; else nom = "/bonArts_eENG.txt";
		if (raceMS.qType == 1) if (loc.langue == 0) nom = "/bonHist_eFR.txt"; else nom = "/bonHist_eENG.txt";
		if (raceMS.qType == 2) if (loc.langue == 0) nom = "/bonGeo_eFR.txt"; else nom = "/bonGeo_eENG.txt";
		if (raceMS.qType == 3) if (loc.langue == 0) nom = "/bonSciences_eFR.txt"; else nom = "/bonSciences_eENG.txt";

		dataFileName = path + nom;
		tmpTransfert = File.ReadAllText (dataFileName);
		questBonSource = decrypt (tmpTransfert);
	}

	/// <summary>
	/// Only writes the texts; callers enable the panel.
	/// </summary>
	public void AffPetitBout (string Q, int A, int B, int C)
	{
		mathQuestionUI.text = Q;
		mathRep1textUI.text = A.ToString ();
		mathRep2textUI.text = B.ToString ();
		mathRep3textUI.text = C.ToString ();
	}
	/// <summary>
	/// U is the caption shown with an image; callers pass the question text for both, so the text
	/// and image layouts show the same wording.
	/// </summary>
	public void AffGrandBout3 (string Q, string A, string B, string C, string U)
	{
		ch3QuestionUI.text = Q;
		ch3QuestionImageUI.text = U;
		ch3Rep1textUI.text = A;
		ch3Rep2textUI.text = B;
		ch3Rep3textUI.text = C;
	}

	public void AffPetitBout2 (string Q, string A, string B)
	{
		ch2QuestionUI.text = Q;
		ch2Rep1textUI.text = A;
		ch2Rep2textUI.text = B;
	}

	/// <summary>
	/// Parses the line at index, loads its image if any, derives its type and shows it on the
	/// two-choice or three-choice panel with shuffled answers; a type other than 2 or 3 displays
	/// nothing.
	/// </summary>
	public void QuestSource (List<string> inL, int index)
	{
		question = inL [index].Split ('#');
		int ImageToDisplay = int.Parse (question[5]);
		// Flag 99 means no image; otherwise the sprite at Resources "images/<field 6>" is shown
		// and the plain question text hidden; Resources.Load returns null when no such sprite
		// exists.
		if (ImageToDisplay != 99) {
			string pathImage = "images/" + question [6];
			imageQuest.enabled = true;
			ch3QuestionUI.enabled = false;
			Sprite le = Resources.Load<Sprite>(pathImage);
			imageQuest.overrideSprite = le;
		}
		numQuest = int.Parse (question [4]);
		SetQuestType (numQuest);
		// ShowAnswer reads typeQuest to mark the right panel.
		typeQuest = type;
		if (type == 2) {
			pickElement2 = (int[])ShuffleThis (ch2Array).ToBuiltin (typeof(int));
			AffPetitBout2 (question [0], question[pickElement2[0]], question[pickElement2[1]]);
			Ch2EnabledText (true);
		} else {
			if (type == 3 && ImageToDisplay == 99) {
				pickElement = (int[])ShuffleThis (ch3Array).ToBuiltin (typeof(int));
				AffGrandBout3 (question [0], question [pickElement [0]], question [pickElement [1]], question [pickElement [2]], question [0]);
				Ch3EnabledText (true,false, true);

			}
			if (type == 3 && ImageToDisplay != 99) {
				pickElement = (int[])ShuffleThis (ch3Array).ToBuiltin (typeof(int));
				AffGrandBout3 (question [0], question [pickElement [0]], question [pickElement [1]], question [pickElement [2]], question [0]);
				Ch3EnabledText (false,true, true);
				
			}
		}
	}

	public void CloseQuest ()
	{
			Ch2EnabledText (false);
			Ch3EnabledText (false,false,false);
			mathEnabledText(false);
	}

	/// <summary>
	/// Moves the answered head of questionsLG1 after a correct answer and refills the list when it
	/// runs dry.
	/// </summary>
	public void GoodA (int prov)
	{
		// Provenance 0 drops the head and counts it in mathQ; provenance 1 keeps it in the good
		// list; other codes leave the lists alone.
		if (provenance == 0) { questionsLG1.RemoveAt (0) ; mathQ++; }

		if (provenance == 1) {
			questionsLG1Good.Add (questionsLG1 [0]);
			questionsLG1.RemoveAt (0);
		}
		// Outside practice the wrongly answered questions come back; in practice GarnirListesQ
		// re-adds the file lines.
		if (questionsLG1.Count == 0 && !source.pMode) 
			RegarnirListeQMast (questionsLG1Bad, questionsLG1);
		if (questionsLG1.Count == 0 && source.pMode == true)
			GarnirListesQ ();
		if (provenance == 6){
		}
	}

	/// <summary>
	/// After a wrong answer moves the head to the bad list, records its category once and
	/// reshuffles the rest; only provenance 0 refills an emptied list here.
	/// </summary>
	public void BadA (int prov)
	{
		if (provenance == 0) {
			questionsLG1Bad.Add (questionsLG1 [0]);
			TransDirect (numQuest);
			questionsLG1.RemoveAt (0);
			Shuffle(questionsLG1);
			mathQ++;
			if (questionsLG1.Count == 0 && !source.pMode)
				RegarnirListeQMast (questionsLG1Bad, questionsLG1);
		}
		if (provenance == 1) {
			questionsLG1Bad.Add (questionsLG1 [0]);
			TransDirect (numQuest);
			questionsLG1.RemoveAt (0);
			Shuffle(questionsLG1);
		}
		if (provenance == 2) {
		}
	}
	/// <summary>
	/// Master-mode counterpart of BadA: provenance 0 is ignored, and an emptied list is refilled as
	/// in GoodA.
	/// </summary>
	public void BadMS (int prov)
	{
		if (provenance == 0){return;}

		if (provenance == 1) {
			questionsLG1Bad.Add (questionsLG1 [0]);
			TransDirect (numQuest);
			questionsLG1.RemoveAt (0);
			Shuffle (questionsLG1);
		}

		if (questionsLG1.Count == 0 && !source.pMode) {
			RegarnirListeQMast (questionsLG1Bad, questionsLG1);
		}
		if (questionsLG1.Count == 0 && source.pMode == true) {
			GarnirListesQ ();
		}
	}

	/// <summary>
	/// Appends both lists, bad first, each shuffled, then clears them; dest must be a different
	/// list or the loops would grow with it.
	/// </summary>
	public void RegarnirListeQ (List<string> listeB, List<string> listeG, List<string>dest)
	{
		if (listeB.Count > 0) {
			Shuffle (listeB);
			for (int i = 0; i < listeB.Count; i++)
				dest.Add (listeB [i]);
		}
		if (listeG.Count > 0) {
			Shuffle (listeG);
			for (int i = 0; i < listeG.Count; i++)
				dest.Add (listeG [i]);
		}
		listeB.Clear ();
		listeG.Clear ();

	}

	/// <summary>
	/// Moves the shuffled bad list into dest and clears it, so each wrongly answered question is
	/// asked once more.
	/// </summary>
	public void RegarnirListeQMast (List<string> listeB, List<string> dest)
	{
		if (listeB.Count > 0) {
			Shuffle (listeB);
			for (int i = 0; i < listeB.Count; i++)
				dest.Add (listeB [i]);
		}
		listeB.Clear ();
	}

	/// <summary>
	/// Loads the bonus file and adds its first 25 lines to questionsBonus; the file must hold at
	/// least 25 lines with a numeric field 4.
	/// </summary>
	public void GarnirBonus ()
	{
		SetBonus ();

		if (raceMS.qType != 4) {

			for (int i = 0; i < 25; i++) {

				string[] quest = questBonSource.Split ('\n');
				string[] line = quest [i].Split ('#');
			
				string hs = quest [i];
				int cat = int.Parse (line [4]);
				SetCategorieD (cat);
			
				SetQuestListesB (cat, hs);
			
			}	
		}
	}

	public void SetQuestListes (int cat, string line)
	{
		questionsLG1.Add (line);
	}
	public void SetQuestListesB (int cat, string line)
	{
		questionsBonus.Add (line);
	}

	/// <summary>
	/// Example: code 2315 gives determinant 2000 and offset 315, so type 3 worth 20 points; offsets
	/// of 500 or more leave type and valeurP unchanged.
	/// </summary>
	public void SetQuestType (int cat)
	{
		SetCategorie (cat);
		if (cat - determinant < 200) {
			type = 3;
			valeurP = 10;
		}
		if (cat - determinant >= 200 && cat - determinant < 300) {type = 2; valeurP = 15; }
		if (cat - determinant >= 300 && cat - determinant < 400) {type = 3; valeurP = 20;}
		if (cat - determinant >= 400 && cat - determinant < 500) {type = 3; valeurP = 25;}
	}

	/// <summary>
	/// A code outside these ranges, such as 999 or 6000, leaves determinant at its previous value.
	/// </summary>
	void SetCategorie (int elemInt)
	{
		if (elemInt > 0 && elemInt < 999)
			determinant = 0;
		if (elemInt >= 1000 && elemInt < 1999)
			determinant = 1000;
		if (elemInt >= 2000 && elemInt < 2999)
			determinant = 2000;
		if (elemInt >= 3000 && elemInt < 3999)
			determinant = 3000;
		if (elemInt >= 4000 && elemInt < 4999)
			determinant = 4000;
		if (elemInt >= 5000 && elemInt < 5999)
			determinant = 5000;

	}

	/// <summary>
	/// Adds the category code to source.mauvaiseRep only if it is not already there, so each code
	/// appears once.
	/// </summary>
	public void TransDirect (int inINdex)
	{
		if (source.mauvaiseRep.Contains (inINdex)) {
		}
		else{
			source.mauvaiseRep.Add (inINdex);
		}
		
	}


	/// <summary>
	/// Fisher-Yates shuffle: Random.Range(i, len) with ints picks from i to len - 1, so each
	/// position swaps with itself or a later one.
	/// </summary>
	public UnityScript.Lang.Array ShuffleThis (UnityScript.Lang.Array data)
	{
		int len = data.length;
		
		for (int i = 0; i < len; i++) {
			
			int rand = UnityEngine.Random.Range (i, len);
			
			var tmp = data [i];
			
			data [i] = data [rand];
			
			data [rand] = tmp;
		}
		
		return data;
	}

	/// <summary>
	/// Same in-place shuffle for the integer pools; the list passed in is the one returned.
	/// </summary>
	public List<int> ShuffleThisMath (List<int> data)
	{
		int len = data.Count;
		
		for (int i = 0; i < len; i++) {
			int rand = UnityEngine.Random.Range (i, len);
			
			var tmp = data [i];
			
			data [i] = data [rand];
			
			data [rand] = tmp;
		}
		
		return data;
	}

	/// <summary>
	/// Resets the three arithmetic buttons to interactable, white and dark text, hides the green
	/// markers, and shows or hides the question and buttons by info.
	/// </summary>
	public void mathEnabledText(bool info){
		mathBout1.interactable = true;
		mathBout2.interactable = true;
		mathBout3.interactable = true;
		mathBout1.image.color = Color.white ;
		mathBout2.image.color =  Color.white ;
		mathBout3.image.color = Color.white ;
		mathQuestionUI.color = new Color (0.1f, 0.1f, 0.1f, 1);
		mathQuestionUI.enabled = info;
		mathRep1textUI.color = new Color (0.1f, 0.1f, 0.1f, 1);
		mathRep1textUI.enabled = info ;
		mathBout1.image.enabled = info;
		mathRep1textUI.fontSize = 45;
		ColorBlock colorBlock1 = mathBout1.colors;
		colorBlock1.normalColor = Color.white;
		mathBout1.colors = colorBlock1;
		mathRep2textUI.color = new Color (0.1f, 0.1f, 0.1f, 1);
		mathRep2textUI.enabled = info;
		mathBout2.image.enabled = info;
		mathRep2textUI.fontSize = 45;
		ColorBlock colorBlock2 = mathBout2.colors;
		colorBlock2.normalColor = Color.white;
		mathBout2.colors = colorBlock2;
		mathRep3textUI.color = new Color (0.1f, 0.1f, 0.1f, 1);
		mathRep3textUI.enabled =  info;
		mathBout3.image.enabled = info;
		mathRep3textUI.fontSize = 45;
		ColorBlock colorBlock3 = mathBout3.colors;
		colorBlock3.normalColor = Color.white;
		mathBout3.colors = colorBlock3;
		mathBout1Image.enabled = false;
		mathBout2Image.enabled = false;
		mathBout3Image.enabled = false;
	}
	public void Ch2EnabledText(bool info){
		ch2Bout1.interactable = true;
		ch2Bout2.interactable = true;
		ch2Bout1.image.color = Color.white ;
		ch2Bout2.image.color = Color.white ;

		ch2QuestionUI.color = new Color (0.1f, 0.1f, 0.1f, 1);
		ch2QuestionUI.enabled = info;
		ch2Rep1textUI.enabled = info;
		ch2Bout1.image.enabled = info;
		ch2Rep1textUI.fontSize = 45;
		ch2Rep1textUI.color = new Color (0.1f, 0.1f, 0.1f, 1);
		ColorBlock colorBlock1 = ch2Bout1.colors;
		colorBlock1.normalColor = Color.white;
		ch2Bout1.colors = colorBlock1;
		ch2Rep2textUI.enabled = info;
		ch2Bout2.image.enabled = info;
		ch2Rep2textUI.fontSize = 45;
		ch2Rep2textUI.color = new Color (0.1f, 0.1f, 0.1f, 1);
		ColorBlock colorBlock2 = ch2Bout2.colors;
		colorBlock2.normalColor = Color.white;
		ch2Bout2.colors = colorBlock2;
		ch2Bout1Image.enabled = false;
		ch2Bout2Image.enabled = false;
	}
	/// <summary>
	/// info shows the question text, info2 the question image and its caption, infoAll the three
	/// answer buttons; every call also resets colours and markers.
	/// </summary>
	public void Ch3EnabledText(bool info,bool info2,bool infoAll){
		ch3Bout1.interactable = true;
		ch3Bout2.interactable = true;
		ch3Bout3.interactable = true;
		ch3Bout1.image.color = Color.white;
		ch3Bout2.image.color = Color.white;
		ch3Bout3.image.color = Color.white;
		ch3QuestionUI.color = new Color (0.1f, 0.1f, 0.1f, 1);
		ch3QuestionUI.enabled = info;
		ch3Rep1textUI.enabled = infoAll;
		ch3Bout1.image.enabled = infoAll;
		ch3Rep1textUI.fontSize = 40;
		ch3Rep1textUI.color = new Color (0.1f, 0.1f, 0.1f, 1);
		ColorBlock colorBlock1 = ch3Bout1.colors;
		colorBlock1.normalColor = Color.white;
		ch3Bout1.colors = colorBlock1;
		ch3Rep2textUI.enabled = infoAll;
		ch3Bout2.image.enabled = infoAll;
		ch3Rep2textUI.fontSize = 40;
		ch3Rep2textUI.color = new Color (0.1f, 0.1f, 0.1f, 1);
		ColorBlock colorBlock2 = ch3Bout2.colors;
		colorBlock2.normalColor = Color.white;
		ch3Bout2.colors = colorBlock2;
		ch3Rep3textUI.enabled = infoAll;
		ch3Bout3.image.enabled = infoAll;
		ch3Rep3textUI.fontSize = 40;
		ch3Rep3textUI.color = new Color (0.1f, 0.1f, 0.1f, 1);
		ColorBlock colorBlock3 = ch3Bout3.colors;
		colorBlock3.normalColor = Color.white;
		ch3Bout3.colors = colorBlock3;
		ch3QuestionImageUI.color = new Color (0.1f, 0.1f, 0.1f, 1);
		ch3QuestionImageUI.enabled = info2;
		imageQuest.enabled = info2;
		ch3Bout1Image.enabled = false;
		ch3Bout2Image.enabled = false;
		ch3Bout3Image.enabled = false;

	}
	/// <summary>
	/// Unlike SetCategorie, codes 1 to 998 return early and the 6000s are covered.
	/// </summary>
	void SetCategorieD(int elemInt){
		if (elemInt > 0 && elemInt < 999) return;
		if (elemInt >= 1000 && elemInt < 1999) determinant = 1000;
		if (elemInt >= 2000 && elemInt < 2999) determinant = 2000;
		if (elemInt >= 3000 && elemInt < 3999) determinant = 3000;
		if (elemInt >= 4000 && elemInt < 4999) determinant = 4000;
		if (elemInt >= 5000 && elemInt < 5999) determinant = 5000;
		if (elemInt >= 6000 && elemInt < 6999) determinant = 6000;

	}

	/// <summary>
	/// Locks the buttons of the live panel and marks the correct one in green, the button whose
	/// pickElement entry is 1; in the math and three-choice panels the other answers turn red.
	/// </summary>
	public void ShowAnswer()
	{
		boutChange.GetComponent<Button> ().interactable = false; 
		if (typeQuest == 1) {
			mathBout1.interactable = false;
			mathBout2.interactable = false;
			mathBout3.interactable = false;
			if (pickElement [0] == 1) {
				mathBout1Image.enabled = true;
				mathBout1Image.color = Color.green;
				mathRep2textUI.color = Color.red;
				mathRep3textUI.color = Color.red;
			}
			if (pickElement [1] == 1) {
				mathBout2Image.enabled = true;
				mathBout2Image.color = Color.green;
				mathRep1textUI.color = Color.red;
				mathRep3textUI.color = Color.red;
			}
			if (pickElement [2] == 1) {
				mathBout3Image.enabled = true;
				mathBout3Image.color = Color.green;
				mathRep1textUI.color = Color.red;
				mathRep2textUI.color = Color.red;
			}
		}
		if (typeQuest == 2) {
			ch2Bout1.interactable = false;
			ch2Bout2.interactable = false;
			if (pickElement2 [0] == 1) {
				ch2Bout1Image.color = Color.green;
				ch2Bout1Image.enabled = true;
			}
			if (pickElement2 [1] == 1) {
				ch2Bout2Image.enabled = true;
				ch2Bout2Image.color = Color.green;
			}
		}
		if (typeQuest == 3 || typeQuest == 5) {
			ch3Bout1.interactable = false;
			ch3Bout2.interactable = false;
			ch3Bout3.interactable = false;
			if (pickElement [0] == 1) {
				ch3Bout1Image.enabled = true;
				ch3Bout1Image.color = Color.green;
				ch3Rep2textUI.color = Color.red;
				ch3Rep3textUI.color = Color.red;
			}
			if (pickElement [1] == 1) {
				ch3Bout2Image.enabled = true;
				ch3Bout2Image.color = Color.green;
				ch3Rep1textUI.color = Color.red;
				ch3Rep3textUI.color = Color.red;
			}
			if (pickElement [2] == 1) {
				ch3Bout3Image.enabled = true;
				ch3Bout3Image.color = Color.green;
				ch3Rep1textUI.color = Color.red;
				ch3Rep2textUI.color = Color.red;
			}
		}
	}
	//Bonne réponse
	public IEnumerator gearBonRep ()
	{
		// Regular mode adds points, speeds up the next question and shifts up; master mode shifts
		// up or pays out a bonus; each path then schedules the next question.
		AudioON(sonGoodRep);
		mathQuestionUI.color = Color.green;
		ch3QuestionUI.color = Color.green;
		ch3QuestionImageUI.color = Color.green;
		ch2QuestionUI.color = Color.green;
		GoodA (provenance);
		if (source.regulier == true) {
			totalValeur += valeurP;
			timeQuest -= 0.05f;
			seqMB += 1;
			// MiniB may turn the streak into a token before MiniBVisuel shows the count.
			MiniB();
			MiniBVisuel (1);
			if (source.regulier == true) {
				raceM.MoyenneShift ();
				player.dragF = 0.02f;
				// A correct answer at gear 6 lowers drag and grants a token while seqBonus is at
				// most 1.
				if (player.currentGear < 6) {
					player.currentGear += 1;
					StartCoroutine (player.AudioShift (player.sonGear));
				}
				if (player.currentGear == 6 && seqBonus <= 1) {
					player.dragF -= 0.025f;
					seqBonus += 1;
				}
				StartCoroutine (ui.RepVisuel (true, false, true, 1));
				// On course 0 each correct answer while qualC is at most 3 waits one extra second
				// and counts; once qualC reaches 3 no further question is asked.
				if (source.currentCourse == 0 && qualC <= 3) {
					yield return new WaitForSeconds (1f);
					qualC += 1;
				}
				yield return new WaitForSeconds (1f);
				if (questON == true && qualC != 3)

					StartCoroutine (gearModeQuestion (timeQuest));
			}
		}
		if (source.masterS == true)
		if (source.masterS == true && !source.pMode && !source.pMode) {
			raceMS.MoyenneShift ();
			totalValeur += valeurP;
			StartCoroutine (uiMs.Experience ());
			if (typeQ == 10) {
				
					// From gear 5 this shifts to 6, so the gear-6 block below also runs in the
					// same answer, adding 500 to GearRatio[5]; each later correct answer at gear 6
					// adds 500 more.
					if (player.currentGear <= 5) {
						StartCoroutine (uiMs.RepVisuel (true, false, true, 1));
						player.currentGear += 1;
						StartCoroutine (player.AudioShift (player.sonGear));
						player.TimeGear ();
						player.dragF -= 0.0005f;
					}
					if (player.currentGear == 6) {
						StartCoroutine (uiMs.RepVisuel (false, false, true, 1));
						player.dragF -= 0.005f;
						player.GearRatio[5]  = player.GearRatio [5] + 500;
					}
				

				yield return new WaitForSeconds (0.5f);
				MasterQuestion ();
			} else if (typeQ == 15) {
				if (raceMS.qType == 0)
					infoP.indArts += 1;
				if (raceMS.qType == 1)
					infoP.indHist += 1;
				if (raceMS.qType == 2)
					infoP.indGeo += 1;
				if (raceMS.qType == 3)
					infoP.indSciences +=1 ;
				infoP.etoiles += 1;
				
				
				yield return new WaitForSeconds (0.75f);
				BonusQuestion ();
			}
		}
		// Practice mode shifts up and returns through gearModeQuestion, which calls
		// MasterQuestion.
		if (source.masterS == true && source.pMode == true) {
			StartCoroutine (ui.RepVisuel (true,false,false, 1));
			raceM.MoyenneShift ();
			if (player.currentGear < 6) {
				player.currentGear += 1;
				StartCoroutine (player.AudioShift (player.sonGear));
			}
			yield return new WaitForSeconds (1.5f);
			StartCoroutine (gearModeQuestion (timeQuest));
		}

	}

	/// <summary>
	/// Shows the token button, clears the panels after 0.5 s and sets on after a further 0.25 s.
	/// </summary>
	public IEnumerator GoodReturn ()
	{
		MiniBVisuel (1);
		yield return new WaitForSeconds (0.5f);
		Ch3EnabledText (false,false,false);
		mathEnabledText(false);
		Ch2EnabledText (false);
		yield return new WaitForSeconds (0.25f);
		on = true;
	}

	//Mauvaise réponse
	public IEnumerator gearBadRep ()
	{
		// Resets the streak, files the question as wrong, and shifts down or adds drag before the
		// next question.
		AudioON(sonBadRep);
		mathQuestionUI.color = Color.red;
		ch3QuestionUI.color = Color.red;
		ch2QuestionUI.color = Color.red;
		
		seqMB = 0;
		if (source.regulier == true) {
			BadA (provenance);
			MiniBVisuel (1);
			timeQuest = 1f;
			raceM.MoyenneShift ();
			StartCoroutine (ui.RepVisuel (false, true, false, 1));
			// Course 0: the first two wrong answers (qualC 0 and 1) lead to a new question after
			// one second; later ones only wait and count.
			if (source.currentCourse == 0) {
				if (qualC <= 1) {
					yield return new WaitForSeconds (1f);
					StartCoroutine (gearModeQuestion (timeQuest));
					qualC += 1;
					yield break;
				} else if (qualC >= 2) {
					yield return new WaitForSeconds (1.5f);
					qualC += 1;
				}
			} else {
				// At gear 1 there is no downshift; above it a wrong answer drops one gear and adds
				// 0.05 drag.
				if (player.currentGear == 1 && questON == true) {
					player.currentGear = 1;
					yield return new WaitForSeconds (1.25f);
					StartCoroutine (gearModeQuestion (timeQuest));
				}
				if (player.currentGear > 1 && questON == true) {
					player.currentGear -= 1;
					StartCoroutine (player.AudioGearDown (player.sonGear));
					player.dragF = player.dragF + 0.05f;
					yield return new WaitForSeconds (1.25f);
					StartCoroutine (gearModeQuestion (timeQuest));
				}
			}
		}
		// In master races the gear is not lowered: only drag rises, more at gear 6, with the
		// downshift sound.
		if (source.masterS == true) {
			if(!source.pMode){
				BadMS (provenance);
				raceMS.MoyenneShift ();
				StartCoroutine (uiMs.RepVisuel (false, true, false, 1));
				if(typeQ == 10){
					if (player.currentGear <= 5){
					player.dragF = player.dragF + 0.0025f;
					StartCoroutine (player.AudioGearDown (player.sonGear));}
					if(player.currentGear == 6) player.dragF = player.dragF + 0.0075f;
					yield return new WaitForSeconds (2);
					MasterQuestion();
				}
				// A wrong bonus answer ends the bonus round: the panels close and no further
				// question is asked.
				if (typeQ == 15){
					yield return new WaitForSeconds (2);
					uiMs.textBonus.enabled = false;
					Ch3EnabledText(false,false,false);
					mathEnabledText(false);
					Ch2EnabledText(false);}
			}
			if(source.pMode == true){
				BadMS(provenance);
 				raceM.MoyenneShift();
				StartCoroutine (ui.RepVisuel (false, true, false,1));
				if(typeQ == 10){
					if (player.currentGear <= 5){
						player.dragF = player.dragF + 0.00125f;
						StartCoroutine (player.AudioGearDown (player.sonGear));}
				 	if(player.currentGear == 6) player.dragF = player.dragF + 0.0025f;
				 	yield return new WaitForSeconds (2);
				 	MasterQuestion();
					}
			   }
		}
	}

	/// <summary>
	/// Starting boost: TforceM above 0.3 shifts up twice at once, below 0.3 shifts up twice 0.25 s
	/// apart with other steering values; exactly 0.3 does neither. Example: gear 1 becomes gear 3.
	/// </summary>
	public IEnumerator DepAction ()
	{
		if (player.TforceM > 0.3f) {
			if (player.currentGear <= 5)
				player.currentGear += 1;
			player.courbe = -0.15f;
			player.limiteMin = -0.3f;
			player.pCorde = 0;
			if (player.currentGear <= 5)
				player.currentGear += 1;
			player.maxTorque += 10000;
			player.retour = 20;
			player.lignePos = 0;
		}
		if (player.TforceM < 0.3f) {
			if (player.currentGear <= 5)
				player.currentGear += 1;
			player.courbe = 0.25f;
			player.limiteMax = 0.4f;
			player.pCorde = 0;

			yield return new WaitForSeconds (0.25f);
			if (player.currentGear <= 5)
				player.currentGear += 1;
			player.maxTorque += 10000;
			player.retour = 20;
			player.lignePos = 4;
		}
	}

	/// <summary>
	/// Starts the full shift to gear 6.
	/// </summary>
	public void ActBonus ()
	{
		StartCoroutine (bVit ());
	}

	/// <summary>
	/// Spends a token through ActionMiniB and resets the streak.
	/// </summary>
	public void ActMBonus ()
	{
		ActionMiniB();
		seqMB = 0;
	}

	/// <summary>
	/// Shifts step by step to gear 6 with zoomed camera; blocks run in order, so starting at gear 1
	/// the first block reaches 6 and the rest are skipped, taking 1.65 s. At gear 6 nothing
	/// happens, including on.
	/// </summary>
	public IEnumerator bVit ()
	{
		if(player.currentGear <= 5){
		AudioON(sonBon6);
		int newScore = 0;
		int topMax = 240;
		camP.zoomRatio = 0.15f;
		camP.zoomMax = 0.4f;
		camP.timeMax = 6;
		mathEnabledText(false);
		Ch2EnabledText(false);
		Ch3EnabledText(false,false,false);
		if (player.currentGear == 1) {
			player.currentGear += 1;
			yield return new WaitForSeconds (0.25f);
			player.currentGear += 1;
			yield return new WaitForSeconds (0.25f);
			player.currentGear += 1;
			yield return new WaitForSeconds (0.25f);
			player.currentGear += 1;
			yield return new WaitForSeconds (0.15f);
			player.currentGear += 1;
			yield return new WaitForSeconds (0.5f);
			player.currentGear = 6;
			yield return new WaitForSeconds (0.25f);
		}
		if (player.currentGear == 2) {
			player.currentGear += 1;
			yield return new WaitForSeconds (0.25f);
			player.currentGear += 1;
			yield return new WaitForSeconds (0.25f);
			player.currentGear += 1;
			yield return new WaitForSeconds (0.15f);
			player.currentGear += 1;
			yield return new WaitForSeconds (0.5f);
			player.currentGear = 6;
			yield return new WaitForSeconds (0.25f);
		}
		if (player.currentGear == 3) {
			player.currentGear += 1;
			yield return new WaitForSeconds (0.25f);
			player.currentGear += 1;
			yield return new WaitForSeconds (0.15f);
			player.currentGear += 1;
			yield return new WaitForSeconds (0.5f);

			player.currentGear = 6;
			yield return new WaitForSeconds (0.25f);
		}
		if (player.currentGear == 4) {
			player.currentGear += 1;
			yield return new WaitForSeconds (0.25f);
			player.currentGear += 1;
			yield return new WaitForSeconds (1f);

			player.currentGear = 6;
			yield return new WaitForSeconds (0.25f);
		}
		if (player.currentGear == 5) {
			yield return new WaitForSeconds (0.25f);
			player.currentGear = 6;
		}
		on = true;
		}
	}

	/// <summary>
	/// Example: the fourth correct answer in a row with seqBonus 0 makes it 1 and restarts the
	/// streak.
	/// </summary>
	public void MiniB()
	{
		if (seqMB >= 4 && seqBonus <= 1){
			seqBonus += 1;
			seqMB= 0;
		}
	}

	/// <summary>
	/// Shifts up one gear for one token when a token exists and the car is below gear 6; the camera
	/// is adjusted only if zoomRatioFact is at most 0.2.
	/// </summary>
	public void ActionMiniB ()
	{
		if (seqBonus >= 1 && player.currentGear <= 5) {
			if (player.currentGear <= 5) {
				player.currentGear += 1;
				StartCoroutine (player.AudioShift (player.sonGear));
				StartCoroutine (ui.RepVisuel (true,false, false, 1));
				seqBonus -= 1;
				if (camP.zoomRatioFact <= 0.2f){
					camP.zoomMax = 0.5f;
					camP.zoomRatio = 0.2f;
					camP.timeMax = 3;
				}
			}
			if (player.currentGear == 6) {
			}
		}
		MiniBVisuel (1);
	}

	/// <summary>
	/// Sets the token button's alpha to valeur and shows the count; it hides with no tokens, gear 6
	/// or valeur 0, shows for valeur above 0.25, and for values in between keeps its current state.
	/// </summary>
	public void MiniBVisuel (float valeur)
	{
		Color qua;
		qua = ui.boutMiniB.image.color;
		qua.a = valeur;
		ui.boutMiniB.image.color = qua;
		ui.BBText.text = seqBonus.ToString ();

		if (valeur == 0 || seqBonus == 0 || player.currentGear == 6) {
			ui.boutMiniB.enabled = false;
			ui.boutMiniB.image.enabled = false;
			ui.BBText.enabled = false;
		}
		if (valeur > 0.25 && seqBonus >= 1 && player.currentGear <= 5) {
			ui.boutMiniB.image.enabled = true;
			ui.boutMiniB.enabled = true;
			ui.BBText.enabled = true;
		}
	}

	/// <summary>
	/// ShowAnswer runs first so the buttons are locked before the result coroutine starts.
	/// </summary>
	public void gearCheckrep (int answer)
	{
		ShowAnswer ();
		if (answer == 1) {
			StartCoroutine (gearBonRep ());
		} else {
			StartCoroutine (gearBadRep ());
		}
	}

	/// <summary>
	/// chiffre is the button index; pickElement turns it into 1 for the correct button.
	/// </summary>
	public void Attribution (int chiffre)
	{
		gearCheckrep (pickElement [chiffre]);
	}

	/// <summary>
	/// Same for the two-choice panel through pickElement2.
	/// </summary>
	public void Attribution2 (int chiffre)
	{
		gearCheckrep (pickElement2 [chiffre]);
	}

	/// <summary>
	/// Shuffles the string list in place with the same Fisher-Yates loop and returns it.
	/// </summary>
	public List<string> Shuffle (List<string> data)
	{
		int len = data.Count;
		
		for (int i = 0; i < len; i++) {
			int rand = UnityEngine.Random.Range (i, len);
			
			var tmp = data [i];
			
			data [i] = data [rand];
			
			data [rand] = tmp;
		}
		
		return data;
	}

	/// <summary>
	/// Removes one wrong choice: field 3 of a three-choice line becomes " X ", and QuestArray[2], a
	/// wrong option, becomes 9999; the correct answer at index 1 stays.
	/// </summary>
	public void nbChoix ()
	{
		if (typeQuest == 3 || typeQuest == 5) {
			question [3] = " X ";
			AffGrandBout3 (question [0], question [pickElement [0]], question [pickElement [1]], question [pickElement [2]], question [0]);
		}
		if (typeQuest == 1) {
			QuestArray [2] = 9999;
			AffPetitBout (matquestionTexte, QuestArray [pickElement [0]], QuestArray [pickElement [1]] , QuestArray [pickElement [2]]);
		}
	}
	/// <summary>
	/// Skipping a question counts as a wrong answer, then asks a new one with no delay.
	/// </summary>
	public void ChangeQuest ()
	{
		BadA (provenance);
		StartCoroutine (gearModeQuestion (0));
	}
	/// <summary>
	/// Master-mode skip: counted by BadMS, then the next master question.
	/// </summary>
	public void ChangeQuestMS ()
	{
		BadMS(provenance);
		MasterQuestion();
	}

	#region Decrypt
	
	/// <summary>
	/// Decodes the Base64 text and decrypts it with Rijndael in ECB mode using the UTF-8 bytes of
	/// the key, returning the result as UTF-8 text.
	/// </summary>
	public string decrypt(string toDecrypt){
		
		// Key must match that used for encryption
		string key = "YOUR_32_CHARACTER_AES_KEY_HERE__";
		var keyArray = UTF8Encoding.UTF8.GetBytes(key);
		// Convert.FromBase64String throws FormatException on text that is not valid Base64.
		var toEncryptArray = Convert.FromBase64String(toDecrypt);
		
		var rDel = new RijndaelManaged();
		rDel.Key = keyArray;
		rDel.Mode = CipherMode.ECB; // http://msdn.microsoft.com/en-us/library/system.security.cryptography.ciphermode.aspx
		// With no padding every decrypted byte is returned, and the input must be a whole number
		// of 16-byte blocks or TransformFinalBlock throws.
		rDel.Padding = PaddingMode.None;
		
		
		ICryptoTransform cTransform = rDel.CreateDecryptor();
		byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
		return UTF8Encoding.UTF8.GetString(resultArray);
	}
	
	#endregion
}
