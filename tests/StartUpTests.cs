/*
 * Checks the start-up level offline and online: choice of language, the copy of bundled texts into
 * persistent storage, downloads, version checks in the fetch coroutines, city and name lists, and
 * the circuit button. Started runs start-up offline, then sets the course, master flag and
 * InfoPiste path by hand. Fetch starts a fetch coroutine and runs the engine half a second so it
 * finishes before the assertions.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartUpTests : SceneTest
{
	[Theory]
	[InlineData("en_US.UTF-8", 1, "_eENG")]
	[InlineData("fr_FR.UTF-8", 0, "_eFR")]
	public void OfflineStartCopiesEveryBundledTextShowsTheToastAndAsksForTheMenu (string lang, int langue, string suffix)
	{
		// LANG chooses langue 0 with the _eFR files and the Bienvenue toast, or 1 with _eENG and
		// Welcome; the toast is read from console output.
		Environment.SetEnvironmentVariable("LANG", lang);
		var host = new Host("regular", 3);
		string shown = Printed(() => Assert.Equal(1, host.StartUp()));
		Assert.Equal(langue, host.loc.langue);
		Assert.True(host.fetch.gofetch);
		Assert.Contains("toast (LONG): " + new[] { "Bienvenue", "Welcome" }[langue], shown);
		Assert.Contains("offline", host.log);
		Assert.Equal(1, Application.loadedLevel);
		// Offline, each bundled text goes to its local name: C3.txt with version file 0C3.txt
		// holding 1, and numbered files for master courses such as 0, 69 and 80; villeREG stays
		// null.
		Assert.Equal(Bundled("questionsREG/circuit3/circuit3" + suffix), Stored("C3.txt"));
		Assert.Equal("1", Stored("0C3.txt"));
		Assert.Equal(Bundled("questionsMS/art1/art1" + suffix), Stored("0.txt"));
		Assert.Equal(Bundled("questionsMS/master0/master0" + suffix), Stored("80.txt"));
		Assert.Equal(Bundled("questionsMS/animal1/animal1" + suffix), Stored("69.txt"));
		Assert.Equal(Bundled("noms/noms" + suffix), Stored("noms" + suffix + ".txt"));
		Assert.Equal(Bundled("localisation/localisation"), Stored("localisation.txt"));
		Assert.Equal(Bundled("questionsMS/bonGeo/bonGeo" + suffix), Stored("bonGeo" + suffix + ".txt"));
		Assert.Null(host.hub.villeREG);
	}

	[Fact]
	public void OnlineStartDownloadsTheBaseTextsAndFillsTheHubAndLabels ()
	{
		Online();
		var host = new Host("regular", 3);
		// A label set to old beforehand must be replaced by the downloaded localisation.
		host.loc.locTextGeneral.locRetour[1] = "old";
		Assert.Equal(1, host.StartUp());
		// Online the version files hold 2 and the hub gets city lists, four info texts, the name
		// list and locTextes DONE; labels without text read -.
		Assert.Equal("2", Stored("0villesENG.txt"));
		Assert.Equal("2", Stored("0bonArts_eENG.txt"));
		Assert.StartsWith("Quebec City\nMontreal\n", host.hub.villeREG);
		Assert.EndsWith("Marseille\n", host.hub.villeREG);
		Assert.EndsWith("Music\n", host.hub.villeMS);
		Assert.EndsWith("A lap takes about a minute.\n", host.hub.textesInfo);
		Assert.Equal(4, host.hub.nbTexteInfo);
		Assert.Equal(81, host.hub.noms.Split('\n').Length);
		Assert.Equal("DONE", host.hub.locTextes);
		Assert.Equal(new[] { "Retour", "Back", "-", "-", "-", "-" }, host.loc.locTextGeneral.locRetour);
		Assert.Equal("Practice start", host.loc.locTextRegles.locDepApprent[1]);
	}

	// The start-up level, offline, has copied the bundled texts; the scene's course paths are set.
	static Host Started (string mode, int course)
	{
		var host = new Host(mode, course);
		host.StartUp();
		// Both course fields get the same number so either series can use it.
		host.source.currentCourse = host.source.currentCourseMS = course;
		host.source.masterS = mode != "regular";
		host.hub.infoPiste = host.InfoPiste();
		return host;
	}

	static void Fetch (Host host, System.Collections.IEnumerator update)
	{
		host.fetch.StartCoroutine(update);
		Engine.Run(0.5f);
	}

	[Fact]
	public void CircuitUpdateTakesANewerServerVersionOnly ()
	{
		Host host = Started("regular", 3);
		// Offline the update keeps the bundled circuit text as data.
		Fetch(host, host.fetch.GetCircuitUpdate());
		Assert.Equal(Bundled("questionsREG/circuit3/circuit3_eENG"), host.fetch.data);

		Online();
		// Online the server's version 2 replaces C3.txt and 0C3.txt and its questions start with
		// (v2); BuildTextRegENG afterwards leaves the version at 2.
		Fetch(host, host.fetch.GetCircuitUpdate());
		Assert.Equal("2", Stored("0C3.txt"));
		Assert.Equal(host.fetch.data, Stored("C3.txt"));
		Assert.StartsWith("(v2) ", Questions(Stored("C3.txt")));
		host.fetch.BuildTextRegENG("3");
		Assert.Equal("2", Stored("0C3.txt"));

		// With the local version already at 2, an edited C3.txt is kept and not downloaded again.
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "C3.txt"), "kept");
		Fetch(host, host.fetch.GetCircuitUpdate());
		Assert.Equal("kept", host.fetch.data);
		Assert.Equal("kept", Stored("C3.txt"));

		// A server version whose data can't be had, and no local copy: no data, not the last file's.
		Fetch(host, host.fetch.GetCachedData("https://downloads.example/quiz/noms/noms_V.txt", "https://downloads.example/quiz/none.txt", "none.txt"));
		Assert.Null(host.fetch.data);
	}

	[Fact]
	public void MasterCourseUpdateReplacesTheCourseFile ()
	{
		// Master course 12 is updated the same way into 12.txt with version file 012.txt.
		Online();
		Host host = Started("master", 12);
		Fetch(host, host.fetch.GetMsUpdate());
		Assert.Equal("2", Stored("012.txt"));
		Assert.StartsWith("(v2) ", Questions(Stored("12.txt")));
	}

	[Fact]
	public void CityListsAndMasterNamesFollowTheLanguage ()
	{
		Host host = Started("master", 12);
		// SetCities fills the regular and master lists; CleanCities sets both to VIDE.
		host.fetch.SetCities();
		Assert.StartsWith("Quebec City\n", host.hub.villeREG);
		Assert.StartsWith("Arts\nLiterature\n", host.hub.villeMS);
		host.fetch.CleanCities();
		Assert.Equal("VIDE", host.hub.villeREG);
		Assert.Equal("VIDE", host.hub.villeMS);

		host.hub.noms = host.fetch.decrypt(Bundled("noms/noms_eFR"));
		string[] noms = host.hub.noms.Split('\n');
		var names = host.source.masterSeriesInfo[12].namesList;
		host.loc.langue = 0;
		host.fetch.SetMSnames();
		for (int m = 0; m < 7; m++) Assert.Equal(noms[names[m]], host.source.nomsListe[m]);
		host.loc.langue = 1;
		host.fetch.SetMSnames();
		for (int m = 0; m < 7; m++) Assert.Equal(noms[names[m] + 40], host.source.nomsListe[m]);
		Assert.Equal("Joueur 1", host.source.nomsListe[7]);
	}

	/// <summary>
	/// SetCourse disables its button, puts loadNumb 5 into the course of the chosen series only and
	/// saves both flags and both courses; with neither series chosen both courses stay 0.
	/// </summary>
	[Theory]
	[InlineData(true, false, 5, 0)]
	[InlineData(false, true, 0, 5)]
	[InlineData(false, false, 0, 0)]
	public void TheCircuitButtonSetsTheCourseOfTheChosenSeriesAndSavesIt (bool regulier, bool masterS, int course, int courseMS)
	{
		var sel = On<uiCircuitSel>();
		var button = sel.gameObject.AddComponent<Button>();
		sel.source = new master { regulier = regulier, masterS = masterS };
		sel.loadNumb = 5;
		sel.SetCourse();
		Assert.False(button.interactable);
		Assert.Equal(course, sel.source.currentCourse);
		Assert.Equal(courseMS, sel.source.currentCourseMS);
		Assert.Equal(regulier, PlayerPrefsX.GetBool("regulier"));
		Assert.Equal(masterS, PlayerPrefsX.GetBool("masterS"));
		Assert.Equal(course, PlayerPrefs.GetInt("currentCourse"));
		Assert.Equal(courseMS, PlayerPrefs.GetInt("currentCourseMS"));
	}
}
