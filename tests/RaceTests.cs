/*
 * Drives regular and practice races through the Host harness and checks question loading, gear
 * changes on answers, skipping, fifty-fifty, bonuses, lap times and saved results, plus
 * question-type bands and queue sizes on bare components. Racing builds a regular race, waits for
 * the player's car, sets its gear and sends it across the line so that a question is shown before
 * answers are clicked.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : SceneTest
{
	[Fact]
	public void RegularRaceRunsFromStartUpBackToTheMenu ()
	{
		var host = new Host("regular", 3);
		host.Play();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Empty(Engine.errors);
		var asked = host.log.FindAll(l => l.StartsWith("question: "));
		// The hub holds the decrypted C3.txt saved at start-up, and some asked line starts with a
		// file question's text before its first '#'.
		Assert.Equal(Questions(Stored("C3.txt")), host.hub.questions);
		string[] file = host.hub.questions.Split('\n');
		Assert.Contains(asked, l => Array.Exists(file, q => q.Contains('#') && l.StartsWith("question: " + q.Split('#')[0] + " -> ")));
		// Questions starting "5 + " are asked too, beside the file's own.
		Assert.Contains(asked, l => l.StartsWith("question: 5 + "));
		// The first answer was right and moved to gear 2; the second was wrong and dropped to gear
		// 1.
		Assert.EndsWith("(right), gear 2", asked[0]);
		Assert.EndsWith("(wrong), gear 1", asked[1]);
		// Two laps of about 30 seconds give a final time near 60 in slot 7 of tempsListeR; the
		// opponent chosen by select 3 has its time in slot 3, and the earned xp points are saved.
		Assert.Equal(2, host.ui.lapTime.Count);
		Assert.InRange(host.ui.lapTime[0], 29.9, 30.1);
		Assert.InRange(host.ui.lapTime[1], 29.9, 30.1);
		Assert.Equal(host.cars[0].finalTime, host.source.tempsListeR[7]);
		Assert.InRange(host.source.tempsListeR[7], 59.9, 60.1);
		Assert.Equal(3, host.raceM.select);
		Assert.Equal(host.cars[1].finalTime, host.source.tempsListeR[3]);
		Assert.True(host.infoP.xpPoints > 0);
		Assert.Equal(host.infoP.xpPoints, PlayerPrefs.GetInt("xpPoints"));
	}

	[Fact]
	public void CourseZeroTakesItsOwnSetUpAndStopsAskingAfterThreeAnswers ()
	{
		// Course 0 keeps info at 0, saves the first name Alex, hides camera 0 and stops at three
		// questions, matching qualC 3.
		var host = new Host("regular", 0);
		host.Play();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, host.raceM.info);
		Assert.Equal("Alex", PlayerPrefs.GetString("PrenomPL"));
		Assert.False(host.raceM.cameras[0].activeSelf);
		Assert.Equal(3, host.gears.qualC);
		Assert.Equal(3, host.log.FindAll(l => l.StartsWith("question: ")).Count);
	}

	[Fact]
	public void PracticeNeverFinishesAndItsNextButtonLoadsTheMasterLevel ()
	{
		// Practice queues 16 questions and RaceLevel returns 3; the car stays on lap 3 with checkT
		// 0 and no final time, the opponent is hidden, pMode is cleared and the fade is not
		// started.
		var host = new Host("practice", 12);
		host.StartUp();
		host.Menu();
		Assert.Equal(3, host.RaceLevel());
		Assert.Contains("questions queued: 16", host.log);
		Assert.Equal(3, host.cars[0].currentCarTour);
		Assert.Equal(0, host.line.checkT);
		Assert.Equal(0, host.cars[0].finalTime);
		Assert.False(host.cars[1].gameObject.activeSelf);
		Assert.False(host.source.pMode);
		Assert.False(host.ui.imageFadeINR.GetComponent<Animator>().GetBool("fadeIN"));
	}

	// A regular race on the course, its player in that gear as the line is crossed, with the first
	// question shown.
	static Host Racing (int course, int gear)
	{
		var host = new Host("regular", course);
		host.StartUp();
		host.Menu();
		host.BuildRace();
		Engine.Run(1);
		Assert.True(Engine.RunUntil(() => host.cars[0].enabled, 30));
		// The gear is set before the crossing so the first answer starts from it.
		host.cars[0].currentGear = gear;
		host.Cross(host.line.gameObject, host.cars[0]);
		Assert.True(Engine.RunUntil(() => Host.Shown(host.gears, out _, out _, out _, out _), 5));
		return host;
	}

	[Fact]
	public void RightAnswersShiftUpAndWrongOnesDownToTheFirstGear ()
	{
		// From gear 1 a right answer gives gear 2, 5 points in totalValeur and dragF 0.02; a wrong
		// one returns to gear 1 with dragF 0.07, and another wrong one changes neither gear nor
		// points.
		Host host = Racing(12, 1);
		Gears_Quest_Script gears = host.gears;
		Click(host, true);
		Assert.Equal(2, host.cars[0].currentGear);
		Assert.Equal(5, gears.totalValeur);
		Assert.Equal(0.02f, host.cars[0].dragF);
		Click(host, false);
		Assert.Equal(1, host.cars[0].currentGear);
		Assert.Equal(0.07f, host.cars[0].dragF, 4);
		Click(host, false);
		Assert.Equal(1, host.cars[0].currentGear);
		Assert.Equal(0.07f, host.cars[0].dragF, 4);
		Assert.Equal(5, gears.totalValeur);
	}

	[Fact]
	public void SkippingCountsTheQuestionWrongAndAsksAnother ()
	{
		// ChangeQuest files the skipped question in questionsLG1Bad, sets mathQ to 1 and, one
		// frame later, a different question is shown.
		Host host = Racing(12, 5);
		Host.Shown(host.gears, out _, out _, out string first, out _);
		host.gears.ChangeQuest();
		Assert.Single(host.gears.questionsLG1Bad);
		Assert.Equal(1, host.gears.mathQ);
		Engine.Frame();
		Assert.True(Host.Shown(host.gears, out _, out _, out string next, out _));
		Assert.NotEqual(first, next);
	}

	[Fact]
	public void FiftyFiftyReplacesAWrongChoice ()
	{
		// nbChoix keeps the right answer and shows 9999 among the choices; for typeQuest 3,
		// reached by skipping a frame at a time, it shows " X " instead.
		Host host = Racing(12, 1);
		host.gears.nbChoix();
		Host.Shown(host.gears, out _, out Text[] texts, out _, out string right);
		Assert.Contains(texts, t => t.text == "9999");
		Assert.Contains(texts, t => t.text == right);

		host = Racing(12, 5);
		while (host.gears.typeQuest != 3) {
			host.gears.ChangeQuest();
			Engine.Frame();
		}
		host.gears.nbChoix();
		Host.Shown(host.gears, out _, out texts, out _, out right);
		Assert.Contains(texts, t => t.text == " X ");
		Assert.Contains(texts, t => t.text == right);
	}

	[Fact]
	public void FourRightAnswersInARowGiveAMiniBonusOfOneGear ()
	{
		// Four right answers in a row from gear 1 reach gear 5 and enable the mini bonus with
		// count 1; ActMBonus spends it for one gear, and a second call at count 0 does nothing.
		Host host = Racing(12, 1);
		for (int i = 0; i < 3; i++) Click(host, true);
		Assert.False(host.ui.boutMiniB.enabled);
		Click(host, true);
		Assert.Equal(5, host.cars[0].currentGear);
		Assert.True(host.ui.boutMiniB.enabled);
		Assert.Equal("1", host.ui.BBText.text);
		host.gears.ActMBonus();
		Assert.Equal(6, host.cars[0].currentGear);
		Assert.Equal("0", host.ui.BBText.text);
		host.gears.ActMBonus();
		Assert.Equal(6, host.cars[0].currentGear);
	}

	[Fact]
	public void TheSpeedBonusClimbsToSixthGear ()
	{
		// ActBonus from gear 2 gives gear 3 at once with zoomRatio 0.15, gear 4 after 0.3 seconds
		// and gear 6 by 1.5 seconds.
		Host host = Racing(12, 2);
		host.gears.ActBonus();
		Assert.Equal(3, host.cars[0].currentGear);
		Assert.Equal(0.15f, host.cam.zoomRatio);
		Engine.Run(0.3f);
		Assert.Equal(4, host.cars[0].currentGear);
		Engine.Run(1.2f);
		Assert.Equal(6, host.cars[0].currentGear);
	}

	/// <summary>
	/// The thousands band of the category sets type and points: 1xxx gives 3 and 10, 2xxx 2 and 15,
	/// 3xxx 3 and 20, 4xxx 3 and 25. The second call swaps the last three digits for 600, so 2250
	/// becomes 2600 with the same result.
	/// </summary>
	[Theory]
	[InlineData(1100, 3, 10)]
	[InlineData(2250, 2, 15)]
	[InlineData(3350, 3, 20)]
	[InlineData(4499, 3, 25)]
	public void QuestionKindAndPointsComeFromTheCategoryBand (int category, int type, int points)
	{
		var gears = On<Gears_Quest_Script>();
		gears.SetQuestType(category);
		Assert.Equal(type, gears.type);
		Assert.Equal(points, gears.valeurP);
		gears.SetQuestType(category - category % 1000 + 600);
		Assert.Equal(type, gears.type);
		Assert.Equal(points, gears.valeurP);
	}

	/// <summary>
	/// With 16 file lines the queue takes 3 for course 9, 6 for course 10 and all 16 in practice.
	/// </summary>
	[Theory]
	[InlineData(9, false, 3)]
	[InlineData(10, false, 6)]
	[InlineData(4, true, 16)]
	public void TheQueueHoldsThreeSixOrInPracticeSixteenQuestions (int course, bool practice, int queued)
	{
		var gears = On<Gears_Quest_Script>();
		gears.hub = On<hubTextes>();
		gears.source = new master { currentCourse = course, regulier = !practice, masterS = practice, pMode = practice };
		gears.source.masterSeriesInfo = new System.Collections.Generic.List<master.masterSInfo> { new master.masterSInfo() };
		// Each line has seven '#'-separated fields, the fifth being category 1100.
		for (int i = 0; i < 16; i++) gears.hub.questions += "Q" + i + "#a#b#c#1100#99#-\n";
		gears.GarnirListesQ();
		Assert.Equal(queued, gears.questionsLG1.Count);
	}
}
