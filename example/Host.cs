// The host: loads the assets, builds each level's objects and wires them as the editor would,
// runs frames, and plays the menu, the player and the physics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public partial class Host
{
	public master source;
	public infoPlayer infoP;
	public localisation loc;
	public hubTextes hub;
	public startFetch fetch;
	public string mode;
	public int course;
	public readonly List<string> log = new List<string>();

	public Host (string mode, int course)
	{
		this.mode = mode;
		this.course = course;
		Application.persistentDataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
			?? Directory.CreateTempSubdirectory("quiz-").FullName;
		source = Resources.Load<master>("master");
		infoP = Resources.Load<infoPlayer>("infoPlayer");
		loc = Resources.Load<localisation>("localisation");
	}

	public void Say (string line)
	{
		log.Add(line);
		Console.WriteLine(line);
	}

	// Start-up, the menu, then each level the game asks for until it is back at the menu.
	public void Play ()
	{
		if (StartUp() != 1) return;
		int level = Menu();
		while (level >= 2) {
			level = level == 2 ? RaceLevel() : MasterLevel();
			Say("level " + level + " asked for");
		}
	}

	// Runs frames until the game asks for a level, which the host then loads.
	public int RunLevel (float maxSeconds, Action eachFrame = null)
	{
		double end = Time.time + maxSeconds;
		while (Application.requestedLevel < 0 && Time.time < end) {
			Engine.Frame();
			eachFrame?.Invoke();
		}
		int level = Application.requestedLevel;
		if (level < 0) throw new TimeoutException("no level asked for after " + maxSeconds + " s");
		Engine.LoadLevel(level);
		return level;
	}

	// Level 0: the start-up scene.
	public int StartUp ()
	{
		Engine.LoadLevel(0);
		var hubObj = new GameObject("hub");
		hub = hubObj.AddComponent<hubTextes>();
		fetch = hubObj.AddComponent<startFetch>();
		fetch.hub = hub;
		fetch.loc = loc;
		fetch.infoP = infoP;
		fetch.source = source;
		UnityEngine.Object.DontDestroyOnLoad(hubObj);
		var clean = Wire(new GameObject("start").AddComponent<CleanBoolStart>());
		clean.source = source;
		clean.loc = loc;
		clean.infoP = infoP;
		clean.fetch = fetch;
		clean.SaveSys = Save();
		clean.m_message = new[] { "Bienvenue ! Les textes sont prêts.", "Welcome! The texts are ready." };
		int level = RunLevel(60);
		Say("language: " + (loc.langue == 0 ? "French" : "English"));
		Say(hub.villeREG != null ? "online: texts downloaded, " + hub.villeREG.Split('\n')[0] + " first of " + hub.nbVilles + " cities" : "offline");
		Say("files copied into " + Application.persistentDataPath + ": " + Directory.GetFiles(Application.persistentDataPath).Length);
		Say("label: " + clean.savoir.text);
		return level;
	}

	// Level 1, the menu (not in these sources): the series tab, then the course's circuit button.
	public int Menu ()
	{
		source.regulier = mode == "regular";
		source.masterS = !source.regulier;
		source.pMode = mode == "practice";
		source.vsMode = mode == "vs";
		hub.infoPiste = InfoPiste();
		var button = Wire(new GameObject("circuit" + course).AddComponent<Button>());
		var sel = Wire(button.gameObject.AddComponent<uiCircuitSel>());
		sel.source = source;
		sel.loadNumb = course;
		button.onClick.AddListener(sel.SetCourse);
		Engine.Frame();
		button.onClick.Invoke();
		fetch.StartCoroutine(source.regulier ? fetch.GetCircuitUpdate() : fetch.GetMsUpdate());
		Engine.Run(0.5f);
		Say("menu: " + mode + " course " + course + ", course file version " + File.ReadAllText(fetch.versionFileName));
		if (source.masterS && hub.noms != null) fetch.SetMSnames();
		Engine.LoadLevel(source.regulier || source.pMode ? 2 : 3);
		return Application.loadedLevel;
	}

	// The course's scene values. Regular: city, country, master level, province, language,
	// population, title, opponent slot, server suffixes and flag. Master series: city, master
	// level, prize and server paths.
	public string[] InfoPiste ()
	{
		string lang = loc.langue == 0 ? "_eFR" : "_eENG";
		string nom = msNames[course];
		if (source.masterS)
			return new[] { "Québec", "Canada", "3", "Québec", "500", nom + "/" + nom + lang + ".txt", nom + "/" + nom + "_V.txt" };
		return new[] {
			"Québec", "Canada", "3", "Québec", "Français", "549 459", "", "", "", "Grand Prix " + course, "",
			(course % 7).ToString(), "/circuit" + course + lang + ".txt", "/circuit" + course + "_V.txt", "ca"
		};
	}

	// The master courses' files on the server, by course number.
	static readonly string[] msNames = ("art1 litterature1 peinture1 cinema1 art2 litterature2 peinture2 cinema2 art3 mouvementArt1 musiquePop1 cinDeb1 bon1 bon2 bon3 bon4 bon5 bon6 bon7 bon8 geo1 drapeaux1 capitales1 geoMonde1 geo2 drapeaux2 capitales2 " +
		"geoMonde2 geo3 geoMots1 dirigeants1 paysMap1 bon9 bon10 bon11 bon12 bon13 bon14 bon15 bon16 his1 persCelebres1 antiquite1 deuxGuerre1 his2 persCelebres2 usa1 preGuerre1 his3 france1 europe1 nouveauMonde1 bon17 bon18 " +
		"bon19 bon20 bon21 bon22 bon23 bon24 sciences1 elemChimiques1 corpsHumain1 sysSolaire1 sciences2 elemChimiques2 corpsHumain2 terre1 sciences3 animal1 eau1 physique1 bon25 bon26 bon27 bon28 bon29 bon30 bon31 bon32 master0").Split(' ');

	public saveLoad Save ()
	{
		var save = new GameObject("saveLoad").AddComponent<saveLoad>();
		save.source = source;
		save.infoP = infoP;
		save.loc = loc;
		return save;
	}

	// Gives every unset UI field of a component an object of its own, as the editor's references
	// would: texts, images, buttons, sounds, plain objects and mixer snapshots.
	public static T Wire<T> (T c) where T : Component
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			if (f.GetValue(c) != null) continue;
			Type t = f.FieldType;
			if (t == typeof(AudioMixerSnapshot)) f.SetValue(c, new AudioMixerSnapshot { name = f.Name });
			else if (t == typeof(GameObject)) f.SetValue(c, UI(f.Name));
			else if (t == typeof(AudioSource)) f.SetValue(c, new GameObject(f.Name).AddComponent<AudioSource>());
			else if (t == typeof(Text) || t == typeof(Image) || t == typeof(Button)) f.SetValue(c, UI(f.Name).GetComponent(t));
		}
		return c;
	}

	// A UI object: a text on an image, with its animator, as a button would hold.
	public static GameObject UI (string name)
	{
		var go = new GameObject(name);
		go.AddComponent<Image>();
		go.AddComponent<Text>();
		go.AddComponent<Animator>();
		go.AddComponent<Button>();
		return go;
	}
}
