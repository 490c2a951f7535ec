// Level 2: a regular race scene, also the practice track.
using System;
using System.Data;
using UnityEngine;
using UnityEngine.UI;

public partial class Host
{
	public raceManager raceM;
	public UI_elements ui;
	public Gears_Quest_Script gears;
	public CarScript[] cars;
	public Laptime line;
	public CarcameraScript cam;
	// The answer given wrongly, counted from 1.
	public int wrongAnswer = 2;
	/// <summary>
	/// Counts every answer Answer gives, and nothing resets it between levels, so wrongAnswer marks
	/// one answer over the whole run rather than one per level.
	/// </summary>
	public int answers;
	/// <summary>
	/// The question and first answer text seen on the last frame, and the time they first appeared;
	/// Answer waits on these two fields.
	/// </summary>
	string shownKey;
	double shownAt;

	/// <summary>
	/// Builds the scene, and practice goes its own way; a race runs up to 300 seconds of frames
	/// with three crossings per car and returns the level then loaded.
	/// </summary>
	public int RaceLevel ()
	{
		BuildRace();
		if (source.pMode) return Practice();
		Say("race: " + hub.infoPiste[9] + ", " + hub.infoPiste[0] + ", course " + course);
		// The player crosses at 1, 31 and 61 seconds after the start, and the opponent 0.5, 1.5
		// and 2.5 seconds behind.
		int level = RunLevel(300, Crossings(line.gameObject, new[] { 1, 31, 61f }, new[] { 1.5f, 32.5f, 63.5f }));
		Say("laps: " + string.Join(", ", ui.lapTime.ConvertAll(ui.ChronoM)));
		Say("final times: player " + ui.ChronoM(source.tempsListeR[7]) + ", opponent " + ui.ChronoM(source.tempsListeR[raceM.select]));
		Say("saved xp: " + PlayerPrefs.GetInt("xpPoints"));
		return level;
	}

	// The objects of the regular race scene, wired as the editor would.
	public void BuildRace ()
	{
		hub.infoPiste = InfoPiste();
		automaticPATH path = Path(12, 80);
		cars = new[] { Car("car0", path), Car("car1", path) };
		raceM = Wire(new GameObject("raceManager").AddComponent<raceManager>());
		ui = Wire(new GameObject("ui").AddComponent<UI_elements>());
		gears = Gears();
		cam = Camera();
		raceM.hub = ui.hub = hub;
		raceM.source = ui.source = source;
		raceM.infoP = ui.infoP = infoP;
		raceM.locQuit = ui.loc = loc;
		raceM.gears = ui.gears = gears;
		raceM.player = ui.player = gears.player = cars[0];
		raceM.ui = gears.ui = ui;
		ui.raceM = gears.raceM = raceM;
		ui.cam = gears.camP = cam;
		raceM.countText = raceM.decompte.gameObject.AddComponent<Countdown>();
		raceM.sonGestion = Wire(new GameObject("audioGestion").AddComponent<audioGestion>());
		raceM.grilleD = Grid(3);
		raceM.saveSys = Save();
		raceM.qualPos = new GameObject("qualPos").transform;
		// For a course of 0 or more, raceChiffre runs from 2 to 8: course 3 gives 2 + 3 = 5, and
		// course 7 gives 2.
		raceM.raceChiffre = 2 + course % 7;
		raceM.inMax = 0.05f;
		raceM.outMax = 0.6f;
		raceM.hideStuff = Objects("hideStuff", 21);
		raceM.cameras = new[] { new GameObject("camDepart"), cam.gameObject };
		raceM.cameras[0].AddComponent<UnityEngine.Camera>();
		raceM.cars = new[] { cars[0].gameObject, cars[1].gameObject };
		raceM.carsMat = new[] { cars[0].GetComponentInChildren<MeshFilter>().gameObject, cars[1].GetComponentInChildren<MeshFilter>().gameObject };
		line = new GameObject("lapLine").AddComponent<Laptime>();
		line.gameObject.AddComponent<Collider>();
		line.ui = ui;
		line.source = source;
		line.raceM = raceM;
		line.gears = gears;
		var tracker = new GameObject("cameraTracker").AddComponent<cameraTracker>();
		tracker.source1 = cars[0].transform;
		tracker.source2 = cars[1].transform;
		tracker.obj = new GameObject("midpoint").transform;
		var pay = Wire(new GameObject("sysPayePub").AddComponent<sysPayePub>());
		pay.infoP = infoP;
		pay.quit = Wire(pay.gameObject.AddComponent<QuitSysRace>());
		pay.quit.infoP = infoP;
	}

	// Practice: the player alone on the track, three times over the line; then the next button.
	int Practice ()
	{
		Say("practice: course " + course + " of the master series");
		// Only player times are given, so cars[1] never reaches the line; the queued and pressed
		// flags make the log line and the press happen once each.
		Action cross = Crossings(line.gameObject, new[] { 1, 11, 21f }, new float[0]);
		bool queued = false, pressed = false;
		return RunLevel(120, () => {
			cross();
			if (!queued && gears.questionsLG1.Count > 0) {
				queued = true;
				Say("questions queued: " + gears.questionsLG1.Count);
			}
			// The next button is pressed once cars[0] counts lap 3 and the button is showing.
			if (!pressed && cars[0].currentCarTour == 3 && ui.butSuivantR.activeInHierarchy) {
				pressed = true;
				Say("lap " + cars[0].currentCarTour + ", the car still runs, " + answers + " answers; next button pressed");
				ui.butSuivantR.GetComponent<Button>().onClick.Invoke();
			}
		});
	}

	// What the player and the physics do each frame: answer the question shown after a short
	// pause, and make each car cross the line at its times after the cars start.
	public Action Crossings (GameObject lineObj, float[] player, float[] opponent)
	{
		// start, p and o live in the closure, so each call to Crossings gets its own clock and
		// counters; the times must rise, because p and o only move forward.
		double start = -1;
		int p = 0, o = 0;
		return () => {
			Answer(gears);
			// The clock starts on the first frame in which cars[0] is enabled and active. With a
			// start at 4.0 s and times 1, 31 and 61, the crossings fall on the first frames at or
			// after 5.0, 35.0 and 65.0 s, with at most one per car each frame.
			if (start < 0 && cars[0].enabled && cars[0].gameObject.activeInHierarchy) start = Time.time;
			if (start < 0) return;
			if (p < player.Length && Time.time - start >= player[p]) { Cross(lineObj, cars[0]); p++; }
			if (o < opponent.Length && Time.time - start >= opponent[o]) { Cross(lineObj, cars[1]); o++; }
		};
	}

	public void Cross (GameObject lineObj, CarScript car)
	{
		// Enter and then exit in the same frame, both with the car's own collider, as a pass
		// through the trigger.
		lineObj.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
		lineObj.SendMessage("OnTriggerExit", car.GetComponent<Collider>());
	}

	// The question shown and still open, its answer buttons and the right answer: the result of
	// an arithmetic question, the right field of a question from a file.
	public static bool Shown (Gears_Quest_Script g, out Button[] buttons, out Text[] texts, out string question, out string right)
	{
		// The layouts are tried in order: math, then two answers, then three answers. The first
		// whose question shows and whose first button is interactable wins; with none, every
		// output stays null and the result is false.
		buttons = null;
		texts = null;
		question = right = null;
		if (g.mathQuestionUI.enabled && g.mathBout1.interactable) {
			buttons = new[] { g.mathBout1, g.mathBout2, g.mathBout3 };
			texts = new[] { g.mathRep1textUI, g.mathRep2textUI, g.mathRep3textUI };
			question = g.mathQuestionUI.text;
			// X is read as multiplication: "7 X 8" becomes "7 * 8", which DataTable.Compute
			// evaluates to 56, returned as "56".
			right = Convert.ToInt32(new DataTable().Compute(question.Replace("X", "*"), "")).ToString();
		} else if (g.ch2Rep1textUI.enabled && g.ch2Bout1.interactable) {
			buttons = new[] { g.ch2Bout1, g.ch2Bout2 };
			texts = new[] { g.ch2Rep1textUI, g.ch2Rep2textUI };
			question = g.ch2QuestionUI.text;
			right = g.question[1];
		} else if (g.ch3Rep1textUI.enabled && g.ch3Bout1.interactable) {
			buttons = new[] { g.ch3Bout1, g.ch3Bout2, g.ch3Bout3 };
			texts = new[] { g.ch3Rep1textUI, g.ch3Rep2textUI, g.ch3Rep3textUI };
			question = g.ch3QuestionImageUI.text;
			right = g.question[1];
		}
		return buttons != null;
	}

	// The player: a question shown for half a second is answered, rightly but for one.
	public void Answer (Gears_Quest_Script g)
	{
		// With no question open the key is cleared, so the next question shown starts its own
		// wait.
		if (!Shown(g, out Button[] buttons, out Text[] texts, out string question, out string right)) {
			shownKey = null;
			return;
		}
		string key = question + texts[0].text;
		// A new question, or a new first answer, restarts the half-second wait from this frame.
		if (key != shownKey) {
			shownKey = key;
			shownAt = Time.time;
			return;
		}
		if (Time.time - shownAt < 0.5) return;
		// Because the key is cleared, a question still open on the next frame waits another half
		// second before it is answered again.
		shownKey = null;
		// With wrongAnswer at 2, the first answer is right, the second is wrong and every later
		// one is right.
		bool rightly = ++answers != wrongAnswer;
		// A right answer picks the first text equal to right; a wrong one picks the first text
		// that differs from it.
		int k = Array.FindIndex(texts, t => (t.text == right) == rightly);
		buttons[k].onClick.Invoke();
		Say((g.typeQ == 15 ? "bonus question: " : "question: ") + question + " -> " + texts[k].text + (rightly ? " (right)" : " (wrong)") + ", gear " + g.player.currentGear);
	}

	// The quiz, with its buttons wired to the answers as the editor's click events are.
	Gears_Quest_Script Gears ()
	{
		var g = Wire(new GameObject("gears").AddComponent<Gears_Quest_Script>());
		g.loc = loc;
		g.hub = hub;
		g.source = source;
		g.infoP = infoP;
		Button[] three = { g.mathBout1, g.mathBout2, g.mathBout3 }, three2 = { g.ch3Bout1, g.ch3Bout2, g.ch3Bout3 };
		for (int i = 0; i < 3; i++) {
			// k copies i so that each listener keeps its own index 0, 1 or 2; capturing the loop
			// variable alone would give 3 in all of them.
			int k = i;
			three[i].onClick.AddListener(() => g.Attribution(k));
			three2[i].onClick.AddListener(() => g.Attribution(k));
			if (i < 2) (i == 0 ? g.ch2Bout1 : g.ch2Bout2).onClick.AddListener(() => g.Attribution2(k));
		}
		return g;
	}

	CarcameraScript Camera ()
	{
		var camera = new GameObject("raceCamera").AddComponent<CarcameraScript>();
		camera.gameObject.AddComponent<UnityEngine.Camera>();
		// The camera follows cars[0], so the cars must be built before Camera is called.
		camera.car = cars[0].transform;
		camera.zoomMax = 0.5f;
		camera.timeMax = 1.5f;
		return camera;
	}

	// A car: body with its mesh and texture, rigidbody, collider, four wheels and brake lights.
	public CarScript Car (string name, automaticPATH path)
	{
		var go = new GameObject(name);
		var body = new GameObject("body");
		body.transform.parent = go.transform;
		var mesh = body.AddComponent<MeshFilter>().sharedMesh;
		mesh.uv = new[] { new Vector2(0, 0), new Vector2(0.25f, 0), new Vector2(0, 0.25f), new Vector2(0.25f, 0.25f) };
		body.AddComponent<Renderer>();
		body.AddComponent<textCar>().texture = new Texture2D { name = "carTexture" };
		go.AddComponent<Rigidbody>();
		go.AddComponent<Collider>();
		var car = Wire(go.AddComponent<CarScript>());
		car.source = source;
		car.path = path;
		car.GearRatio = new float[] { 3000, 2500, 2000, 1600, 1300, 1000 };
		var wheels = new WheelCollider[4];
		// Wheels 0 to 3 are front left, front right, rear left and rear right; only the two front
		// wheels also go to LFWheelTransform and RFWheelTransform.
		for (int i = 0; i < 4; i++) {
			wheels[i] = new GameObject("wheel" + i).AddComponent<WheelCollider>();
			wheels[i].transform.parent = go.transform;
			car.wheelTransform[i] = wheels[i].transform;
		}
		car.wheelFL = wheels[0];
		car.wheelFR = wheels[1];
		car.wheelRL = wheels[2];
		car.wheelRR = wheels[3];
		car.LFWheelTransform = wheels[0].transform;
		car.RFWheelTransform = wheels[1].transform;
		return car;
	}

	// The path's nodes Link1..LinkN around a loop.
	public automaticPATH Path (int nodes, float radius)
	{
		for (int i = 1; i <= nodes; i++) {
			// Node i sits at angle 2πi/n: with 12 nodes and a radius of 80, Link3 lands at (80, 0,
			// 0) and Link12 comes back to the start angle at (0, 0, 80).
			double a = 2 * Math.PI * i / nodes;
			new GameObject("Link" + i).transform.position = new Vector3((float)(radius * Math.Sin(a)), 0, (float)(radius * Math.Cos(a)));
		}
		var path = new GameObject("path").AddComponent<automaticPATH>();
		path.nbWay = nodes;
		return path;
	}

	grilleDep Grid (int slots)
	{
		var grid = new GameObject("grille").AddComponent<grilleDep>();
		for (int i = 0; i < slots; i++) {
			var slot = new GameObject("slot" + i).transform;
			// The slots alternate between x = -2 and x = 2 and step back 6 in z: slot0 is at (-2,
			// 0, -3), slot1 at (2, 0, -9) and slot2 at (-2, 0, -15).
			slot.position = new Vector3(4 * (i % 2) - 2, 0, -6 * i - 3);
			grid.grilleDepList.Add(slot);
		}
		return grid;
	}

	static GameObject[] Objects (string name, int count)
	{
		var list = new GameObject[count];
		for (int i = 0; i < count; i++) list[i] = new GameObject(name + i);
		return list;
	}
}
