/*
 * Round-trips player profile and race progress through saveLoad, saving with one instance and
 * loading with a second one from NewSave. The tests check profile fields and mode flags, the
 * regular placing and master series entry of the current courses, and that a course outside the
 * regular series writes no placing.
 */
using UnityEngine;
using Xunit;

public class SaveLoadTests : SceneTest
{
	[Fact]
	public void SaveInfoPlayerThenLoadGivesBackProfileFlagsAndCourses ()
	{
		saveLoad save = NewSave(out master source, out infoPlayer infoP);
		infoP.prenomPL = "Léa";
		infoP.nomVide = true;
		infoP.couleur = 5;
		infoP.xpPoints = 120;
		infoP.indGeo = 4;
		infoP.prenom2 = "Max";
		infoP.nomV2 = true;
		source.regulier = true;
		source.vsMode = true;
		source.currentCourse = 7;
		source.currentCourseMS = 42;
		save.SaveInfoPlayer();
		// Saving leaves prenom2 unchanged in memory.
		Assert.Equal("Max", infoP.prenom2);

		saveLoad load = NewSave(out master source2, out infoPlayer infoP2);
		load.LoadInfoPlayer();
		Assert.Equal("Léa", infoP2.prenomPL);
		Assert.True(infoP2.nomVide);
		Assert.Equal(5, infoP2.couleur);
		Assert.Equal(120, infoP2.xpPoints);
		Assert.Equal(4, infoP2.indGeo);
		Assert.Equal("Max", infoP2.prenom2);
		Assert.True(infoP2.nomV2);
		Assert.True(source2.regulier);
		// masterS was never set and loads back false.
		Assert.False(source2.masterS);
		Assert.True(source2.vsMode);
		Assert.Equal(7, source2.currentCourse);
		Assert.Equal(42, source2.currentCourseMS);
	}

	[Fact]
	public void SavePlayThenLoadPlayKeepTheRegularPlacingAndTheMasterEntry ()
	{
		saveLoad save = NewSave(out master source, out infoPlayer infoP);
		source.regulier = source.masterS = true;
		source.currentCourse = 20;
		source.currentCourseMS = 80;
		source.raceInfo[20].playerPos = 2;
		source.masterSeriesInfo[80].etat = 4;
		source.masterSeriesInfo[80].playerRacePos = 1;
		source.masterSeriesInfo[80].vsPos = 5;
		source.masterSeriesInfo[80].etatRec = 5;
		save.SavePlay();

		saveLoad load = NewSave(out master source2, out infoPlayer infoP2);
		load.LoadPlay();
		// LoadEtatRec is called besides LoadPlay to bring etatRec back.
		load.LoadEtatRec();
		Assert.Equal(5, source2.masterSeriesInfo[80].etatRec);
		Assert.Equal(2, source2.raceInfo[20].playerPos);
		Assert.Equal(4, source2.masterSeriesInfo[80].etat);
		Assert.Equal(1, source2.masterSeriesInfo[80].playerRacePos);
		Assert.Equal(5, source2.masterSeriesInfo[80].vsPos);
		// Course 11 was never placed and loads with playerPos 0.
		Assert.Equal(0, source2.raceInfo[11].playerPos);
	}

	[Fact]
	public void ACourseOutsideTheRegularSeriesWritesNoPlacing ()
	{
		saveLoad save = NewSave(out master source, out infoPlayer infoP);
		source.regulier = true;
		source.currentCourse = 26;
		foreach (var race in source.raceInfo) race.playerPos = 3;
		save.SavePlay();
		save.SavePlPos();
		// Course 26 is outside the regular series, so neither SavePlay nor SavePlPos writes a
		// playerPos key for courses 0 to 25.
		for (int i = 0; i < 26; i++) Assert.False(PlayerPrefs.HasKey(i + "playerPos"));
	}
}
