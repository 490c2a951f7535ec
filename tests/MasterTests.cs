/*
 * Drives master-series and versus races through the Host harness and checks stage progression,
 * saved preferences, question choice, bonus stars, finish-line handling, the bracket and time
 * formatting. Most tests build the level with Built. It runs start-up and the menu, lets a
 * callback change the series entry before the level reads it, then builds the master level. Launch
 * then closes the bracket and waits for the player's car and a question. Asked and FileQuestions
 * cut question text out of the log and out of the course's question file, so the two can be
 * compared as sets.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MasterTests : SceneTest
{
	/// <summary>
	/// Keeps log lines with the given prefix and returns the text between the prefix and the first
	/// " -&gt; ", so "question: Q -&gt; ..." yields "Q"; a matching line without " -&gt; " would
	/// make Substring throw.
	/// </summary>
	static string[] Asked (Host host, string kind = "question: ")
	{
		return host.log.Where(l => l.StartsWith(kind)).Select(l => l.Substring(kind.Length, l.IndexOf(" -> ") - kind.Length)).ToArray();
	}

	static string[] FileQuestions (Host host, int from, int count)
	{
		return host.hub.questions.Split('\n').Skip(from).Take(count).Select(l => l.Split('#')[0]).ToArray();
	}

	[Fact]
	public void AFreshCourseIsRacedAsTheQuarterFinalAndSaved ()
	{
		var host = new Host("master", 12);
		host.Play();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Empty(Engine.errors);
		Assert.Contains("master series: Québec, course 12, Quarter-final", host.log);
		var info = host.source.masterSeriesInfo[12];
		// A fresh course is saved at etat 8, shown as Quarter-final, with etatRec 5, both in the
		// series entry and in PlayerPrefs keys prefixed by the course number.
		Assert.Equal(8, info.etat);
		Assert.Equal(5, info.etatRec);
		Assert.Equal(8, PlayerPrefs.GetInt("12etat"));
		Assert.Equal(5, PlayerPrefs.GetInt("12etatRec"));
		// Every one of the first eight file questions was asked and no other; Distinct lets a
		// question repeat.
		Assert.Equal(FileQuestions(host, 0, 8).OrderBy(q => q), Asked(host).Distinct().OrderBy(q => q));
		Assert.NotEmpty(Asked(host, "bonus question: "));
		Assert.Equal(host.raceMS.tmpPl, host.source.tempsToListe[7]);
		Assert.InRange(host.source.tempsToListe[7], 24.9, 25.1);
		Assert.Equal(6, info.opposant);
		Assert.Equal(host.raceMS.tmpEn, host.source.tempsToListe[5]);
		Assert.InRange(host.source.tempsToListe[5], 25.9, 26);
	}

	// The master level of the course, built after start-up and the menu.
	static Host Built (string mode, int course, Action<master> progress = null)
	{
		var host = new Host(mode, course);
		host.StartUp();
		host.Menu();
		// The callback runs after the menu and before BuildMaster, so progress set here is what
		// the level starts from.
		progress?.Invoke(host.source);
		host.BuildMaster();
		return host;
	}

	static void Launch (Host host)
	{
		// Closing the bracket starts the race; the car must be enabled within 15 seconds and a
		// question be shown.
		host.bracketClose.onClick.Invoke();
		Assert.True(Engine.RunUntil(() => host.cars[0].enabled, 15));
		Assert.True(Host.Shown(host.gears, out _, out _, out _, out _));
	}

	[Fact]
	public void APlacedQuarterFinalLeadsToTheSemiFinalThenTheFinal ()
	{
		// A placed quarter-final (etat 8, playerRacePos 1) moves to etat 4, the semi-final, when
		// the level is built.
		Host host = Built("master", 12, s => { s.masterSeriesInfo[12].etat = 8; s.masterSeriesInfo[12].playerRacePos = 1; });
		Assert.Equal(4, host.source.masterSeriesInfo[12].etat);
		Assert.Equal("Semi-final", host.uiMs.textETAPE.text);
		Engine.Run(1.1f);
		Assert.Equal(FileQuestions(host, 8, 8).OrderBy(q => q), host.gears.questionsLG1.Select(l => l.Split('#')[0]).OrderBy(q => q));
		// Reloading level 3 and rebuilding moves the placed semi-final on to etat 1, the final.
		Engine.LoadLevel(3);
		host.BuildMaster();
		Assert.Equal(1, host.source.masterSeriesInfo[12].etat);
		Assert.Equal("Final", host.uiMs.textETAPE.text);
		Engine.Run(1.1f);
		Assert.Equal(8, host.gears.questionsLG1.Count);
	}

	[Fact]
	public void CourseEightyRunsItsTutorialBeforeTheRace ()
	{
		// Course 80 logs six tutorial messages, Your turn among them, and logs no bracket or bonus
		// question, yet still races to about 25 seconds.
		var host = new Host("master", 80);
		host.Play();
		Assert.Equal(6, host.log.Count(l => l.StartsWith("tutorial: ")));
		Assert.Contains("tutorial: Your turn!", host.log);
		Assert.DoesNotContain(host.log, l => l.StartsWith("bracket: "));
		Assert.Empty(Asked(host, "bonus question: "));
		Assert.InRange(host.source.tempsToListe[7], 24.9, 25.1);
	}

	[Fact]
	public void ARightBonusAnswerAddsAStarAndAWrongOneEndsTheBonus ()
	{
		Host host = Built("master", 12);
		Launch(host);
		while (host.gears.typeQ != 15) Click(host, true);
		Assert.True(host.uiMs.bonStar.activeSelf);
		Click(host, true);
		Assert.Equal(1, host.infoP.etoiles);
		Assert.Equal(1, host.infoP.indArts);
		Assert.Equal("1", host.uiMs.textStar.text);
		// A wrong bonus answer without waiting: 2.1 seconds later the bonus text is hidden, no
		// question returns within 3 seconds and the star count stays 1.
		Click(host, false, false);
		Engine.Run(2.1f);
		Assert.False(host.uiMs.textBonus.enabled);
		Assert.False(Engine.RunUntil(() => Host.Shown(host.gears, out _, out _, out _, out _), 3));
		Assert.Equal(1, host.infoP.etoiles);
	}

	[Fact]
	public void VersusRecordsThePlayersShiftsAndReplaysThemAgainstTheSecondPlayer ()
	{
		// In versus mode the first MasterLevel run returns 3, sets restart and fills gShift,
		// tShift and dShift with one entry per answer.
		var host = new Host("vs", 12);
		host.StartUp();
		host.Menu();
		Assert.Equal(3, host.MasterLevel());
		Assert.True(host.source.restart);
		Assert.Equal(host.answers, host.source.gShift.Count);
		Assert.Equal(host.answers, host.source.tShift.Count);
		Assert.Equal(host.answers, host.source.dShift.Count);
		float recorded = host.source.tempsToListe[7];
		Assert.InRange(recorded, 24.9, 25.1);

		// The second run returns 1 and replays the recorded shifts on the automatic second car,
		// whose indexG has moved past the first entry; the first time stays in slot 7 and the
		// second player's goes to slot 8 with name and colour 8.
		Assert.Equal(1, host.MasterLevel());
		Assert.Equal(3, host.source.masterSeriesInfo[12].etatRec);
		Assert.False(host.cars[0].automatic);
		Assert.True(host.cars[1].automatic);
		Assert.InRange(host.cars[1].indexG, 1, host.source.tShift.Count - 1);
		Assert.Equal(host.source.nomsListe[8], host.raceMS.textVoiture.GetComponent<Text>().text);
		Assert.Equal(host.uiMs.couleursP[8], host.uiMs.imageColP.color);
		Assert.Equal(host.raceMS.tmpPl, host.source.tempsToListe[8]);
		Assert.Equal(recorded, host.source.tempsToListe[7]);
		Assert.Equal(recorded.ToString(), host.uiMs.finTime2.text);
	}

	[Fact]
	public void TheFinishCameraTakesOverWhenACarEnters ()
	{
		Host host = Built("master", 12);
		Launch(host);
		Assert.True(host.uiMs.temps.enabled);
		// A second car entering the change trigger hides the timer and swaps the main camera for
		// the finish camera.
		host.change.SendMessage("OnTriggerEnter", host.cars[1].GetComponent<Collider>());
		Assert.False(host.uiMs.temps.enabled);
		Assert.False(host.raceMS.camPrin.activeSelf);
		Assert.True(host.raceMS.camFin.activeSelf);
	}

	/// <summary>
	/// Each row gives vs, restart, etat, playerRacePos and etatRec before the load, then the
	/// expected etat and etatRec. Without restart a placed race steps etat 8 to 4 to 1, an unplaced
	/// one returns to 8 (row one starts from 3), and etatRec is 5, or 7 kept in the placed final.
	/// With restart the stage stays and etatRec becomes 3 at etat 8, 2 at 4 and 1 at 1. Every load
	/// clears restart and saves etat.
	/// </summary>
	[Theory]
	[InlineData(false, false, 3, 0, 0, 8, 5)]
	[InlineData(false, false, 8, 1, 0, 4, 5)]
	[InlineData(false, false, 4, 1, 0, 1, 5)]
	[InlineData(false, false, 1, 1, 7, 1, 7)]
	[InlineData(true, false, 1, 0, 0, 8, 5)]
	[InlineData(true, true, 8, 0, 5, 8, 3)]
	[InlineData(true, true, 4, 0, 5, 4, 2)]
	[InlineData(false, true, 1, 1, 5, 1, 1)]
	public void EachLoadMovesTheSeriesToItsNextStage (bool vs, bool restart, int etat, int placed, int rec, int nextEtat, int nextRec)
	{
		Host host = Built(vs ? "vs" : "master", 12, s => {
			s.restart = restart;
			s.masterSeriesInfo[12].etat = etat;
			s.masterSeriesInfo[12].playerRacePos = placed;
			s.masterSeriesInfo[12].vsPos = restart ? 5 : 0;
			s.masterSeriesInfo[12].etatRec = rec;
		});
		Assert.Equal(nextEtat, host.source.masterSeriesInfo[12].etat);
		Assert.Equal(nextRec, host.source.masterSeriesInfo[12].etatRec);
		Assert.False(host.source.restart);
		Assert.Equal(nextEtat, PlayerPrefs.GetInt("12etat"));
	}

	[Fact]
	public void BothCrossingsStopTheRaceOnceWithTheOpponentsOffset ()
	{
		Host host = Built("master", 12);
		Launch(host);
		Engine.Run(3);
		// The player crossing stores the clock as tmpPl, sets brakePower 500000 and check 1; no
		// level is requested yet.
		host.finish.SendMessage("OnTriggerEnter", host.cars[0].GetComponent<Collider>());
		Assert.Equal(host.raceMS.temps, host.raceMS.tmpPl);
		Assert.Equal(500000, host.cars[0].brakePower);
		Assert.Equal(1, host.finish.check);
		Engine.Run(3);
		Assert.Equal(-1, Application.requestedLevel);
		// The opponent crossing stores the clock plus timeDiffOppo[0], here about 3 seconds after
		// the player, and level 1 is requested 2.1 seconds later.
		host.finish.SendMessage("OnTriggerEnter", host.cars[1].GetComponent<Collider>());
		Assert.Equal(host.raceMS.temps + host.finish.timeDiffOppo[0], host.raceMS.tmpEn);
		Assert.InRange(host.raceMS.tmpPl - host.raceMS.tmpEn, -3.1, -2.9);
		Engine.Run(2.1f);
		Assert.Equal(1, Application.requestedLevel);
		Application.requestedLevel = -1;
		// One more crossing after the request is cleared sets check to 3 and requests no level.
		host.finish.SendMessage("OnTriggerEnter", host.cars[1].GetComponent<Collider>());
		Assert.Equal(3, host.finish.check);
		Engine.Run(3);
		Assert.Equal(-1, Application.requestedLevel);
	}

	[Fact]
	public void TheBracketShowsTheRowOfTheStage ()
	{
		Host host = Built("master", 12);
		UImasterS1 ui = host.uiMs;
		var info = host.source.masterSeriesInfo[12];
		// At etat 8 the huitieme row shows the player, the slot 5 opponent and a 250$ prize;
		// TableauOFF then TableauON redraw for a changed etat, 4 showing quart and 1 finale, each
		// hiding the earlier row.
		Assert.True(ui.huitieme.All(o => o.activeSelf));
		Assert.Equal("Joueur 1", ui.huitieme[0].GetComponent<Text>().text);
		Assert.Equal(host.source.nomsListe[5], ui.huitieme[1].GetComponent<Text>().text);
		Assert.Equal("250$", ui.textPos2Prix.text);
		Assert.False(ui.quart[0].activeSelf);
		info.etat = 4;
		ui.TableauOFF();
		ui.TableauON();
		Assert.True(ui.quart.All(o => o.activeSelf));
		Assert.False(ui.huitieme[0].activeSelf);
		Assert.Equal("Joueur 1", ui.quart[0].GetComponent<Text>().text);
		info.etat = 1;
		ui.TableauOFF();
		ui.TableauON();
		Assert.True(ui.finale.All(o => o.activeSelf));
		Assert.False(ui.quart[0].activeSelf);
		Assert.Equal(host.source.nomsListe[5], ui.finale[1].GetComponent<Text>().text);
	}

	/// <summary>
	/// ChronoM writes minutes, seconds and hundredths as two-digit fields joined by colons and
	/// never folds minutes into hours: 3725.5 gives 62, 05 and 50. Both UI classes must agree.
	/// </summary>
	[Theory]
	[InlineData(75.43f, "01:15:43")]
	[InlineData(3725.5f, "62:05:50")]
	[InlineData(9.07f, "00:09:07")]
	public void TimesReadAsMinutesSecondsAndHundredths (float time, string shown)
	{
		Assert.Equal(shown, On<UImasterS1>().ChronoM(time));
		Assert.Equal(shown, On<UI_elements>().ChronoM(time));
	}
}
