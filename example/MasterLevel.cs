// Level 3: a master series scene, a two-car sprint to a finish line.
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Host
{
	public masterSManager raceMS;
	public UImasterS1 uiMs;
	public BrakeM finish;
	// When the player and the opponent reach the finish line, in seconds after the launch.
	public float playerFinish = 25, opponentFinish = 26;

	public Button tutorialNext, bracketClose;
	public changeCam change;

	/// <summary>
	/// Builds the scene and shows either the tutorial or the bracket. It then runs up to 300
	/// seconds of frames in which the player answers and both cars reach the finish, and returns
	/// the level then loaded.
	/// </summary>
	public int MasterLevel ()
	{
		BuildMaster();
		// An etatRec of 5 is logged as a versus recording, any other value as a replay; opposant
		// counts from 1, so an opposant of 3 names nomsListe[2].
		var info = source.masterSeriesInfo[source.currentCourseMS];
		Say("master series: " + raceMS.vil[0] + ", course " + source.currentCourseMS + ", " + uiMs.textETAPE.text
			+ (source.vsMode ? (info.etatRec == 5 ? ", versus: recording" : ", versus: replay") : ""));
		// Each press of next logs the tutorial text first; the loop ends only once the presses
		// have made Tutorial inactive.
		if (raceMS.Tutorial.activeSelf)
			while (raceMS.Tutorial.activeSelf) {
				Say("tutorial: " + raceMS.textTutorial.text);
				tutorialNext.onClick.Invoke();
			}
		else {
			Say("bracket: " + (source.vsMode ? uiMs.texJoueur7.GetComponent<Text>().text + " against " + uiMs.texJoueur8.GetComponent<Text>().text
				: uiMs.textTitre.text + ", " + uiMs.textPos1Prix.text + " / " + uiMs.textPos2Prix.text + ", "
				+ source.nomsListe[7] + " against " + source.nomsListe[info.opposant - 1]));
			bracketClose.onClick.Invoke();
		}
		// Launch stays -1 until the first frame with cars[0] enabled, and the finish times count
		// from that frame; each flag lets a car's messages go only once.
		double launch = -1;
		bool player = false, opponent = false;
		int level = RunLevel(300, () => {
			Answer(gears);
			if (launch < 0 && cars[0].enabled) launch = Time.time;
			if (launch < 0) return;
			if (!player && Time.time - launch >= playerFinish) {
				player = true;
				// With the defaults and a launch at 4.0 s, the player arrives on the first frame
				// at or after 29.0 s, at both the finish line and the camera switch; the opponent
				// arrives at 30.0 s, at the finish line only.
				finish.SendMessage("OnTriggerEnter", cars[0].GetComponent<Collider>());
				change.SendMessage("OnTriggerEnter", cars[0].GetComponent<Collider>());
			}
			if (!opponent && Time.time - launch >= opponentFinish) {
				opponent = true;
				finish.SendMessage("OnTriggerEnter", cars[1].GetComponent<Collider>());
			}
		});
		// RunLevel has already loaded the next level here; these lines read what the finish left
		// in source, infoP, the texts and PlayerPrefs.
		if (source.vsMode && info.etatRec == 5) Say("recorded shifts: " + source.gShift.Count);
		Say("stars: " + infoP.etoiles);
		Say("final times: " + uiMs.finTime1.text + ", " + uiMs.finTime2.text);
		Say("tempsToListe: " + string.Join(" ", source.tempsToListe));
		// The key is the course number followed by etat, as in 12etat.
		Say("saved etat: " + PlayerPrefs.GetInt(source.currentCourseMS + "etat"));
		return level;
	}

	// The objects of the master series scene, wired as the editor would; the first frame runs.
	public void BuildMaster ()
	{
		// InfoPiste is rebuilt because source.masterS, set by Menu, picks the master layout of the
		// values.
		hub.infoPiste = InfoPiste();
		automaticPATH path = Straight(8, 60);
		cars = new[] { Car("car0", path), Car("car1", path) };
		raceMS = Wire(new GameObject("masterSManager").AddComponent<masterSManager>());
		uiMs = Wire(new GameObject("uiMaster").AddComponent<UImasterS1>());
		gears = Gears();
		cam = Camera();
		ui = null;
		raceMS.source = uiMs.source = source;
		raceMS.infoP = uiMs.infoP = infoP;
		raceMS.loc = uiMs.loc = loc;
		raceMS.hub = hub;
		raceMS.gears = uiMs.gears = gears;
		raceMS.player = uiMs.player = gears.player = cars[0];
		raceMS.ui = gears.uiMs = uiMs;
		uiMs.raceM = gears.raceMS = raceMS;
		gears.camP = cam;
		raceMS.countText = raceMS.decompte.gameObject.AddComponent<Countdown>();
		raceMS.sonGestion = Wire(new GameObject("audioGestion").AddComponent<audioGestion>());
		raceMS.grilleD = Grid(2);
		raceMS.saveSys = Save();
		// Course 45 gives 45 / 20 = 2, then 2 % 4 = 2, and course 3 gives 0; the value changes
		// every 20 courses, as the themes of msNames do.
		raceMS.qType = course / 20 % 4;
		raceMS.uiShow = Objects("uiShow", 4);
		raceMS.camPrin = cam.gameObject;
		raceMS.cars = new[] { cars[0].gameObject, cars[1].gameObject };
		raceMS.carsMat = new[] { cars[0].GetComponentInChildren<MeshFilter>().gameObject, cars[1].GetComponentInChildren<MeshFilter>().gameObject };
		raceMS.cielMatMS = new GameObject("ciel");
		raceMS.cielMatMS.AddComponent<MeshFilter>().sharedMesh.uv = new[] { new Vector2(0, 0), new Vector2(1, 0.0833f) };
		// Objects only supplies names here: each of the 8, 4 and 11 slots becomes a UI object of
		// the same name, with a text, an image and a button.
		uiMs.huitieme = Array.ConvertAll(Objects("huitieme", 8), o => UI(o.name));
		uiMs.quart = Array.ConvertAll(Objects("quart", 4), o => UI(o.name));
		uiMs.finale = Array.ConvertAll(Objects("finale", 11), o => UI(o.name));
		finish = new GameObject("finishLine").AddComponent<BrakeM>();
		finish.gameObject.AddComponent<Collider>();
		finish.raceM = raceMS;
		finish.ui = uiMs;
		finish.gears = gears;
		finish.source = source;
		change = new GameObject("changeCam").AddComponent<changeCam>();
		change.cam1 = cam.gameObject;
		change.cam2 = raceMS.camFin;
		change.ui = uiMs;
		var check = new GameObject("masterCheckP").AddComponent<masterCheckP>();
		check.player = cars[0];
		check.source = source;
		// The tutorial's next button and the bracket's close button, wired as in the editor.
		tutorialNext = UI("tutorialNext").GetComponent<Button>();
		tutorialNext.onClick.AddListener(raceMS.TutText);
		bracketClose = UI("bracketClose").GetComponent<Button>();
		bracketClose.onClick.AddListener(raceMS.PreCloseComm);
		// The frame runs only after every reference is set, so the components' first frame sees
		// the whole scene.
		Engine.Frame();
	}

	// A short straight path, Link1..LinkN.
	public automaticPATH Straight (int nodes, float length)
	{
		// Nodes sit at z = length * i / nodes from i = 1, so 8 nodes over 60 give 7.5, 15 and so
		// on up to 60, with none at the origin; nbWay is their count.
		for (int i = 1; i <= nodes; i++)
			new GameObject("Link" + i).transform.position = new Vector3(0, 0, length * i / nodes);
		var path = new GameObject("path").AddComponent<automaticPATH>();
		path.nbWay = nodes;
		return path;
	}
}
