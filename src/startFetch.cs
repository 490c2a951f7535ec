/*
 * Seeds the app's persistent data folder with bundled text files, keeps those files current from a
 * remote server, and loads their contents into shared objects. On first start, PreLoadFR or
 * PreLoadENG copies each bundled TextAsset to disk only if the file is missing, then probes the
 * network. If the probe succeeds, GetInfoBaseFR or GetInfoBaseENG runs a fixed sequence of
 * GetCachedData calls. GetCachedData compares a local version number with a remote one, saves
 * newer data, or falls back to the local copy, leaving its result in the shared data field that
 * each caller reads right after the call. Most text is Base64 AES data that goes through decrypt
 * before it is stored in hub, and SetLoc splits the localisation text into per-screen string
 * lists.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class startFetch : MonoBehaviour{
	//Variables
	public int dataNb;
	public hubTextes hub;
	public localisation loc;
	public infoPlayer infoP;
	public master source;
	
	/// <summary>
	/// Result slot shared by every GetCachedData call: it is set to null when a call starts and
	/// stays null when nothing could be read. Each caller must copy it before starting the next
	/// call, because the next call overwrites it.
	/// </summary>
	public string data;
	/// <summary>
	/// Scratch slot for the decrypt output, copied into a hub field right after each decryption.
	/// </summary>
	public string dataD;
	public string dataMS;
	public string dataQ;

	public string versionString;
	public string versionString2;
	/// <summary>
	/// Set to true when a version request fails and the local copy is used instead. No shown code
	/// resets it.
	/// </summary>
	private bool internetOff = false;
	/// <summary>
	/// Set to true when preloading ends, either right after a failed network probe or two seconds
	/// after a full GetInfoBase sequence.
	/// </summary>
	public bool gofetch;

	/// <summary>
	/// Base URL for the relative paths below. For example, mainPath + nbVillesFileURL gives the
	/// version file URL and mainPath + nbVillesDataFileURL gives the data URL for the same local
	/// file.
	/// </summary>
	private string mainPath = "https://downloads.example/quiz/";
	/// <summary>
	/// The course number is appended directly, followed by a suffix taken from hub.infoPiste (see
	/// GetCircuitUpdate).
	/// </summary>
	private string regPath = "https://downloads.example/quiz/questionsREG/circuit";
	/// <summary>
	/// Base for master-series URLs, with the rest of the path taken from hub.infoPiste (see
	/// GetMsUpdate).
	/// </summary>
	private string msPath = "https://downloads.example/quiz/questionsMS/";
	private string nbVillesFileURL = "nbVilles/nbVilles_V.txt";
	private string nbVillesDataFileURL = "nbVilles/nbVilles.txt";
	private string nbVillesLocalDataFileName = "nbVilles.txt";
	private string villeRegVersFileURL = "villesREG/version.txt";
	private string villeRegDataFileURL = "villesREG/villesFR.txt";
	private string villeRegLocalDataFileName = "villesFR.txt";
	private string villeRegDataFileURLENG = "villesREG/villesENG.txt";
	private string villeRegLocalDataFileNameENG = "villesENG.txt";
	private string villeMsVersFileURL = "villesMS/versionMS.txt";
	private string villeMsDataFileURL = "villesMS/villesMS_FR.txt";
	private string villeMsLocalDataFileName = "villesMS_FR.txt";
	private string villeMsDataFileURLENG = "villesMS/villesMS_ENG.txt";
	private string villeMsLocalDataFileNameENG = "villesMS_ENG.txt";
	private string nbInfoFileURL = "nbTexteInfo/nbTexteInfo_V.txt";
	private string nbInfoDataFileURL = "nbTexteInfo/nbTexteInfo.txt";
	private string nbInfoLocalDataFileName = "nbTexteInfo.txt";
	private string tInfoVersFileURL = "textInfo/textInfo_V.txt";
	private string tInfoDataFileURL = "textInfo/textInfo_eFR.txt";
	private string tInfoLocalDataFileName = "textInfo_eFR.txt";
	private string tInfoDataFileURLENG = "textInfo/textInfo_eENG.txt";
	private string tInfoLocalDataFileNameENG = "textInfo_eENG.txt";
	private string locVersFileURL = "localisation/localisation_V.txt";
	private string locDataFileURL = "localisation/localisation.txt";
	private string locLocalDataFileName = "localisation.txt";
	private string nomVersFileURL = "noms/noms_V.txt";
	private string nomDataFileURL = "noms/noms_eFR.txt";
	private string nomLocalDataFileName = "noms_eFR.txt";
	private string nomDataFileURLENG = "noms/noms_eENG.txt";
	private string nomLocalDataFileNameENG = "noms_eENG.txt";
	private string bonAVersFileURL = "questionsMS/bonArts/bonArts_V.txt";
	private string bonADataFileURL = "questionsMS/bonArts/bonArts_eFR.txt";
	private string bonALocalDataFileName = "bonArts_eFR.txt";
	private string bonADataFileURLENG = "questionsMS/bonArts/bonArts_eENG.txt";
	private string bonALocalDataFileNameENG = "bonArts_eENG.txt";
	private string bonHVersFileURL = "questionsMS/bonHist/bonHist_V.txt";
	private string bonHDataFileURL = "questionsMS/bonHist/bonHist_eFR.txt";
	private string bonHLocalDataFileName = "bonHist_eFR.txt";
	private string bonHDataFileURLENG = "questionsMS/bonHist/bonHist_eENG.txt";
	private string bonHLocalDataFileNameENG = "bonHist_eENG.txt";
	private string bonGVersFileURL = "questionsMS/bonGeo/bonGeo_V.txt";
	private string bonGDataFileURL = "questionsMS/bonGeo/bonGeo_eFR.txt";
	private string bonGLocalDataFileName = "bonGeo_eFR.txt";
	private string bonGDataFileURLENG = "questionsMS/bonGeo/bonGeo_eENG.txt";
	private string bonGLocalDataFileNameENG = "bonGeo_eENG.txt";
	private string bonSVersFileURL = "questionsMS/bonSciences/bonSciences_V.txt";
	private string bonSDataFileURL = "questionsMS/bonSciences/bonSciences_eFR.txt";
	private string bonSLocalDataFileName = "bonSciences_eFR.txt";
	private string bonSDataFileURLENG = "questionsMS/bonSciences/bonSciences_eENG.txt";
	private string bonSLocalDataFileNameENG = "bonSciences_eENG.txt";

	private string maSDataFileURL = "questionsMS/master0/master0_eFR.txt";
	private string maSLocalDataFileName = "80.txt";
	private string maSDataFileURLENG = "questionsMS/master0/master0_eENG.txt";
	private string maSLocalDataFileNameENG = "80.txt";
	private string maSVersFileURL = "master0/master0_V.txt";

	/// <summary>
	/// Both flags become true only after a fresh download has been written to disk in
	/// GetCachedData.
	/// </summary>
	bool dataIsLoaded;
	bool Telechargement;
	/// <summary>
	/// Prefix that GetCachedData puts before a local data file name to get its version file name.
	/// For example, "C3.txt" has its version stored in "0C3.txt".
	/// </summary>
	public string LocalVersionFileName = "0";
	public int version;
	public string versionFileName;
	/// <summary>
	/// A value of -1 means no local version file was found, so any non-negative server version
	/// counts as newer.
	/// </summary>
	public int oldVersion = -1;

	/// <summary>
	/// These hold the version URL, data URL and local file name of the last GetMsUpdate or
	/// GetCircuitUpdate call.
	/// </summary>
	public string vURL;
	public string dURL;
	public string localNA;
	public string[] villeTMP;

	/// <summary>
	/// Cached in Awake. SetCities declares its own local path, and other methods call
	/// Application.persistentDataPath directly.
	/// </summary>
	public string path;
	
	/// <summary>
	/// Scratch fields reused by BuildText and BuildText2 for each copied resource.
	/// </summary>
	public TextAsset txtAsset;
	public string txtContent;

	/// <summary>
	/// Scratch name overwritten by every BuildTextReg* call.
	/// </summary>
	public string nomReg;

	//Functions
	public void Awake(){
		path = Application.persistentDataPath;
	}

	/// <summary>
	/// Seeds the French data set on first start, then checks connectivity before the French update
	/// sequence runs. It must run as a coroutine because it waits on the probe request.
	/// </summary>
	public IEnumerator PreLoadFR(){

		// infoP.startText marks that seeding has already happened. Later starts skip all copying
		// and go straight to the probe.
		if(!infoP.startText){
			// Each call copies one bundled resource to the given file under the persistent folder,
			// unless that file already exists. Existing or downloaded files are therefore never
			// replaced by the bundled ones.
			BuildText("/villesFR.txt","textesEnc/villesREG/villesFR");
			BuildText("/villesMS_FR.txt","textesEnc/villesMS/villesMS_FR");
			BuildText("/textInfo_eFR.txt","textesEnc/textInfo/textInfo_eFR");
			BuildText("/noms_eFR.txt","textesEnc/noms/noms_eFR");
			BuildText("/nbVilles.txt","textesEnc/nbVilles/nbVilles");
			BuildText("/nbTexteInfo.txt","textesEnc/nbTexteInfo/nbTexteInfo");
			BuildText("/localisation.txt","textesEnc/localisation/localisation");
			BuildText("/bonArts_eFR.txt","textesEnc/questionsMS/bonArts/bonArts_eFR");
			BuildText("/bonHist_eFR.txt","textesEnc/questionsMS/bonHist/bonHist_eFR");
			BuildText("/bonGeo_eFR.txt","textesEnc/questionsMS/bonGeo/bonGeo_eFR");
			BuildText("/bonSciences_eFR.txt","textesEnc/questionsMS/bonSciences/bonSciences_eFR");

			// Circuits 0 to 20 are seeded. For example, circuit 3 becomes C3.txt with its version
			// in 0C3.txt.
			BuildTextRegFr("0");
			BuildTextRegFr("1");
			BuildTextRegFr("2");
			BuildTextRegFr("3");
			BuildTextRegFr("4");
			BuildTextRegFr("5");
			BuildTextRegFr("6");
			BuildTextRegFr("7");
			BuildTextRegFr("8");
			BuildTextRegFr("9");
			BuildTextRegFr("10");
			BuildTextRegFr("11");
			BuildTextRegFr("12");
			BuildTextRegFr("13");
			BuildTextRegFr("14");
			BuildTextRegFr("15");
			BuildTextRegFr("16");
			BuildTextRegFr("17");
			BuildTextRegFr("18");
			BuildTextRegFr("19");
			BuildTextRegFr("20");

			// The second argument, not the set name, decides the file on disk. For example, "geo1"
			// with "20" is saved as 20.txt plus 020.txt, and "master0" with "80" as 80.txt plus
			// 080.txt.
			BuildTextRegMS("art1","0");
			BuildTextRegMS("litterature1","1");
			BuildTextRegMS("peinture1","2");
			BuildTextRegMS("cinema1","3");
			BuildTextRegMS("art2","4");
			BuildTextRegMS("litterature2","5");
			BuildTextRegMS("peinture2","6");
			BuildTextRegMS("cinema2","7");
			BuildTextRegMS("art3","8");
			BuildTextRegMS("mouvementArt1","9");
			BuildTextRegMS("musiquePop1","10");
			BuildTextRegMS("cinDeb1","11");

			BuildTextRegMS("bon1","12");
			BuildTextRegMS("bon2","13");
			BuildTextRegMS("bon3","14");
			BuildTextRegMS("bon4","15");
			BuildTextRegMS("bon5","16");
			BuildTextRegMS("bon6","17");
			BuildTextRegMS("bon7","18");
			BuildTextRegMS("bon8","19");


			BuildTextRegMS("geo1","20");
			BuildTextRegMS("drapeaux1","21");
			BuildTextRegMS("capitales1","22");
			BuildTextRegMS("geoMonde1","23");
			BuildTextRegMS("geo2","24");
			BuildTextRegMS("drapeaux2","25");
			BuildTextRegMS("capitales2","26");
			BuildTextRegMS("geoMonde2","27");
			BuildTextRegMS("geo3","28");
			BuildTextRegMS("geoMots1","29");
			BuildTextRegMS("dirigeants1","30");
			BuildTextRegMS("paysMap1","31");

			BuildTextRegMS("bon9","32");
			BuildTextRegMS("bon10","33");
			BuildTextRegMS("bon11","34");
			BuildTextRegMS("bon12","35");
			BuildTextRegMS("bon13","36");
			BuildTextRegMS("bon14","37");
			BuildTextRegMS("bon15","38");
			BuildTextRegMS("bon16","39");

			BuildTextRegMS("his1","40");
			BuildTextRegMS("persCelebres1","41");
			BuildTextRegMS("antiquite1","42");
			BuildTextRegMS("deuxGuerre1","43");
			BuildTextRegMS("his2","44");
			BuildTextRegMS("persCelebres2","45");
			BuildTextRegMS("usa1","46");
			BuildTextRegMS("preGuerre1","47");
			BuildTextRegMS("his3","48");
			BuildTextRegMS("france1","49");
			BuildTextRegMS("europe1","50");
			BuildTextRegMS("nouveauMonde1","51");

			BuildTextRegMS("bon17","52");
			BuildTextRegMS("bon18","53");
			BuildTextRegMS("bon19","54");
			BuildTextRegMS("bon20","55");
			BuildTextRegMS("bon21","56");
			BuildTextRegMS("bon22","57");
			BuildTextRegMS("bon23","58");
			BuildTextRegMS("bon24","59");

			BuildTextRegMS("sciences1","60");
			BuildTextRegMS("elemChimiques1","61");
			BuildTextRegMS("corpsHumain1","62");
			BuildTextRegMS("sysSolaire1","63");
			BuildTextRegMS("sciences2","64");
			BuildTextRegMS("elemChimiques2","65");
			BuildTextRegMS("corpsHumain2","66");
			BuildTextRegMS("terre1","67");
			BuildTextRegMS("sciences3","68");
			BuildTextRegMS("animal1","69");
			BuildTextRegMS("eau1","70");
			BuildTextRegMS("physique1","71");

			BuildTextRegMS("bon25","72");
			BuildTextRegMS("bon26","73");
			BuildTextRegMS("bon27","74");
			BuildTextRegMS("bon28","75");
			BuildTextRegMS("bon29","76");
			BuildTextRegMS("bon30","77");
			BuildTextRegMS("bon31","78");
			BuildTextRegMS("bon32","79");

			BuildTextRegMS("master0","80");
			
			// The flag is set before the probe, so a failed probe does not cause the copies to run
			// again on the next start.
			infoP.startText = true;

			// The request only tests connectivity. A non-null error means offline, so the update
			// sequence is skipped and gofetch is set at once.
			WWW www1 = new WWW("http://google.com");
			yield return www1;
			if(www1.error!=null){
				gofetch = true;
			}else{
				StartCoroutine(GetInfoBaseFR());
			}
		}else{
			// Same probe for starts where seeding was already done.
			WWW www = new WWW("http://google.com");
			yield return www;
			if(www.error!=null){
				gofetch = true;
			}else{
				StartCoroutine(GetInfoBaseFR());
			}
		}
	}

	/// <summary>
	/// This is the English counterpart of PreLoadFR.
	/// </summary>
	public IEnumerator PreLoadENG(){
		if(!infoP.startText){
			BuildText("/villesENG.txt","textesEnc/villesREG/villesENG");
			BuildText("/villesMS_ENG.txt","textesEnc/villesMS/villesMS_ENG");
			BuildText("/textInfo_eENG.txt","textesEnc/textInfo/textInfo_eENG");
			BuildText("/noms_eENG.txt","textesEnc/noms/noms_eENG");
			BuildText("/nbVilles.txt","textesEnc/nbVilles/nbVilles");
			BuildText("/nbTexteInfo.txt","textesEnc/nbTexteInfo/nbTexteInfo");
			BuildText("/localisation.txt","textesEnc/localisation/localisation");
			BuildText("/bonArts_eENG.txt","textesEnc/questionsMS/bonArts/bonArts_eENG");
			BuildText("/bonHist_eENG.txt","textesEnc/questionsMS/bonHist/bonHist_eENG");
			BuildText("/bonGeo_eENG.txt","textesEnc/questionsMS/bonGeo/bonGeo_eENG");
			BuildText("/bonSciences_eENG.txt","textesEnc/questionsMS/bonSciences/bonSciences_eENG");

			// BuildText2 skips files that exist, and both languages write to the same C{n}.txt and
			// {n}.txt names. So these files keep whichever language wrote them first until
			// GetCachedData replaces them.
			BuildTextRegENG("0");
			BuildTextRegENG("1");
			BuildTextRegENG("2");
			BuildTextRegENG("3");
			BuildTextRegENG("4");
			BuildTextRegENG("5");
			BuildTextRegENG("6");
			BuildTextRegENG("7");
			BuildTextRegENG("8");
			BuildTextRegENG("9");
			BuildTextRegENG("10");
			BuildTextRegENG("11");
			BuildTextRegENG("12");
			BuildTextRegENG("13");
			BuildTextRegENG("14");
			BuildTextRegENG("15");
			BuildTextRegENG("16");
			BuildTextRegENG("17");
			BuildTextRegENG("18");
			BuildTextRegENG("19");
			BuildTextRegENG("20");

			BuildTextRegMsENG("art1","0");
			BuildTextRegMsENG("litterature1","1");
			BuildTextRegMsENG("peinture1","2");
			BuildTextRegMsENG("cinema1","3");
			BuildTextRegMsENG("art2","4");
			BuildTextRegMsENG("litterature2","5");
			BuildTextRegMsENG("peinture2","6");
			BuildTextRegMsENG("cinema2","7");
			BuildTextRegMsENG("art3","8");
			BuildTextRegMsENG("mouvementArt1","9");
			BuildTextRegMsENG("musiquePop1","10");
			BuildTextRegMsENG("cinDeb1","11");

			BuildTextRegMsENG("bon1","12");
			BuildTextRegMsENG("bon2","13");
			BuildTextRegMsENG("bon3","14");
			BuildTextRegMsENG("bon4","15");
			BuildTextRegMsENG("bon5","16");
			BuildTextRegMsENG("bon6","17");
			BuildTextRegMsENG("bon7","18");
			BuildTextRegMsENG("bon8","19");


			BuildTextRegMsENG("geo1","20");
			BuildTextRegMsENG("drapeaux1","21");
			BuildTextRegMsENG("capitales1","22");
			BuildTextRegMsENG("geoMonde1","23");
			BuildTextRegMsENG("geo2","24");
			BuildTextRegMsENG("drapeaux2","25");
			BuildTextRegMsENG("capitales2","26");
			BuildTextRegMsENG("geoMonde2","27");
			BuildTextRegMsENG("geo3","28");
			BuildTextRegMsENG("geoMots1","29");
			BuildTextRegMsENG("dirigeants1","30");
			BuildTextRegMsENG("paysMap1","31");

			BuildTextRegMsENG("bon9","32");
			BuildTextRegMsENG("bon10","33");
			BuildTextRegMsENG("bon11","34");
			BuildTextRegMsENG("bon12","35");
			BuildTextRegMsENG("bon13","36");
			BuildTextRegMsENG("bon14","37");
			BuildTextRegMsENG("bon15","38");
			BuildTextRegMsENG("bon16","39");

			BuildTextRegMsENG("his1","40");
			BuildTextRegMsENG("persCelebres1","41");
			BuildTextRegMsENG("antiquite1","42");
			BuildTextRegMsENG("deuxGuerre1","43");
			BuildTextRegMsENG("his2","44");
			BuildTextRegMsENG("persCelebres2","45");
			BuildTextRegMsENG("usa1","46");
			BuildTextRegMsENG("preGuerre1","47");
			BuildTextRegMsENG("his3","48");
			BuildTextRegMsENG("france1","49");
			BuildTextRegMsENG("europe1","50");
			BuildTextRegMsENG("nouveauMonde1","51");

			BuildTextRegMsENG("bon17","52");
			BuildTextRegMsENG("bon18","53");
			BuildTextRegMsENG("bon19","54");
			BuildTextRegMsENG("bon20","55");
			BuildTextRegMsENG("bon21","56");
			BuildTextRegMsENG("bon22","57");
			BuildTextRegMsENG("bon23","58");
			BuildTextRegMsENG("bon24","59");

			BuildTextRegMsENG("sciences1","60");
			BuildTextRegMsENG("elemChimiques1","61");
			BuildTextRegMsENG("corpsHumain1","62");
			BuildTextRegMsENG("sysSolaire1","63");
			BuildTextRegMsENG("sciences2","64");
			BuildTextRegMsENG("elemChimiques2","65");
			BuildTextRegMsENG("corpsHumain2","66");
			BuildTextRegMsENG("terre1","67");
			BuildTextRegMsENG("sciences3","68");
			BuildTextRegMsENG("animal1","69");
			BuildTextRegMsENG("eau1","70");
			BuildTextRegMsENG("physique1","71");

			BuildTextRegMsENG("bon25","72");
			BuildTextRegMsENG("bon26","73");
			BuildTextRegMsENG("bon27","74");
			BuildTextRegMsENG("bon28","75");
			BuildTextRegMsENG("bon29","76");
			BuildTextRegMsENG("bon30","77");
			BuildTextRegMsENG("bon31","78");
			BuildTextRegMsENG("bon32","79");

			BuildTextRegMsENG("master0","80");

			
			infoP.startText = true;

			WWW www1 = new WWW("http://google.com");
			yield return www1;
			if(www1.error!=null){
				gofetch = true;
			}else{
				StartCoroutine(GetInfoBaseENG());
			}
		}else{
			WWW www = new WWW("http://google.com");
			yield return www;
			if(www.error!=null){
				gofetch = true;
			}else{
				StartCoroutine(GetInfoBaseENG());
			}
		}

	}

	/// <summary>
	/// Copies resource res to the persistent folder under nom1. nom1 needs a leading slash because
	/// it is appended to the folder path without a separator. If the resource is missing,
	/// Resources.Load returns null and reading .text throws.
	/// </summary>
	public virtual void BuildText(string nom1, string res){
		string file = Application.persistentDataPath + nom1;
		if (!File.Exists (file)) {
			txtAsset = (TextAsset)Resources.Load (res, typeof(TextAsset));
			txtContent = txtAsset.text;
			File.WriteAllText(Application.persistentDataPath+nom1, txtContent);
		}
	}

	/// <summary>
	/// This copies the bundled TextAsset to nom2 only when nom2 does not exist yet.
	/// </summary>
	public virtual void BuildText2(string nom1, string res, string nom2){
		// The first argument does not affect the result: both the existence check and the write
		// use nom2. nom2 needs a leading slash.
		string file = Application.persistentDataPath + nom2;
		if (!File.Exists (file)) {
			txtAsset = (TextAsset)Resources.Load (res, typeof(TextAsset));
			txtContent = txtAsset.text;
			File.WriteAllText(Application.persistentDataPath+nom2, txtContent);
		}
	}

	/// <summary>
	/// Seeds one circuit's question file and version file. For example, numb "3" copies resource
	/// circuit3_eFR to /C3.txt and circuit3_V to /0C3.txt. These are the names GetCachedData uses
	/// when it is given localN "C3.txt".
	/// </summary>
	public virtual void BuildTextRegFr(string numb){
		nomReg = "/circuit" + numb + "_eFR.txt";
		string file = "/circuit" + numb + "_V.txt";
		string res = "textesEnc/questionsREG/circuit"+numb+"/circuit"+numb+"_eFR";
		string res2 = "textesEnc/questionsREG/circuit"+numb+"/circuit"+numb+"_V";

		string nom2 = "/C"+numb+".txt";
		string nom3 = "/0C"+numb+".txt";
		BuildText2(nomReg, res, nom2);
		BuildText2(file, res2, nom3);
	}

	/// <summary>
	/// Seeds one master-series set. For example, ("geo1", "20") copies geo1_eFR to /20.txt and
	/// geo1_V to /020.txt, matching GetCachedData's names for localN "20.txt".
	/// </summary>
	public virtual void BuildTextRegMS(string msNom, string numb){
		nomReg = msNom + "_eFR.txt";
		string file = msNom + "_V.txt";
		string res = "textesEnc/questionsMS/"+msNom+"/"+msNom+"_eFR";
		string res2 = "textesEnc/questionsMS/"+msNom+"/"+msNom+"_V";
		
		string nom2 = "/"+numb+".txt";
		string nom3 = "/0"+numb+".txt";
		BuildText2(nomReg, res, nom2);
		BuildText2(file, res2, nom3);
	}

	/// <summary>
	/// English counterpart of BuildTextRegFr. It writes to the same C{n}.txt and 0C{n}.txt names
	/// and differs only in the _eENG source resource.
	/// </summary>
	public virtual void BuildTextRegENG(string numb){
		nomReg = "/circuit" + numb + "_eENG.txt";
		string file = "/circuit" + numb + "_V.txt";
		string res = "textesEnc/questionsREG/circuit"+numb+"/circuit"+numb+"_eENG";
		string res2 = "textesEnc/questionsREG/circuit"+numb+"/circuit"+numb+"_V";
		
		string nom2 = "/C"+numb+".txt";
		string nom3 = "/0C"+numb+".txt";
		BuildText2(nomReg, res, nom2);
		BuildText2(file, res2, nom3);
	}

	/// <summary>
	/// English counterpart of BuildTextRegMS. It writes to the same {n}.txt and 0{n}.txt names and
	/// differs only in the _eENG source resource.
	/// </summary>
	public virtual void BuildTextRegMsENG(string msNom, string numb){
		nomReg = msNom + "_eENG.txt";
		string file = msNom + "_V.txt";
		string res = "textesEnc/questionsMS/"+msNom+"/"+msNom+"_eENG";
		string res2 = "textesEnc/questionsMS/"+msNom+"/"+msNom+"_V";
		
		string nom2 = "/"+numb+".txt";
		string nom3 = "/0"+numb+".txt";
		BuildText2(nomReg, res, nom2);
		BuildText2(file, res2, nom3);
	}

	/// <summary>
	/// Runs each update one after another, because every GetCachedData call overwrites the shared
	/// data field. Each value is read from data right after its call finishes.
	/// </summary>
	public virtual IEnumerator GetInfoBaseFR(){
		// These four calls only refresh the files on disk. Their text is not stored in hub here.
		yield return StartCoroutine(GetCachedData(mainPath+bonAVersFileURL, mainPath+bonADataFileURL, bonALocalDataFileName));
		yield return StartCoroutine(GetCachedData(mainPath+bonGVersFileURL, mainPath+bonGDataFileURL, bonGLocalDataFileName));
		yield return StartCoroutine(GetCachedData(mainPath+bonHVersFileURL, mainPath+bonHDataFileURL, bonHLocalDataFileName));
		yield return StartCoroutine(GetCachedData(mainPath+bonSVersFileURL, mainPath+bonSDataFileURL, bonSLocalDataFileName));

		// The nbVilles text is stored as-is, without decryption or parsing.
		yield return StartCoroutine(GetCachedData(mainPath + nbVillesFileURL, mainPath + nbVillesDataFileURL, nbVillesLocalDataFileName));
		hub.nbVilles = data;
		
		yield return StartCoroutine(GetCachedData(mainPath + nbInfoFileURL, mainPath + nbInfoDataFileURL, nbInfoLocalDataFileName));
		// int.Parse throws if data is null or not numeric. That ends this coroutine before the
		// remaining files load and before gofetch is set.
		dataNb = int.Parse(data);
		hub.nbTexteInfo = dataNb;
		
		yield return StartCoroutine(GetCachedData(mainPath + villeRegVersFileURL, mainPath + villeRegDataFileURL, villeRegLocalDataFileName));
		// Encrypted files go through decrypt. A null data value makes FromBase64String throw.
		dataD = decrypt(data);
		hub.villeREG = dataD;
		
		yield return StartCoroutine(GetCachedData(mainPath + villeMsVersFileURL, mainPath + villeMsDataFileURL, villeMsLocalDataFileName));
		dataD = decrypt(data);
		hub.villeMS = dataD;
		
		yield return StartCoroutine(GetCachedData(mainPath + tInfoVersFileURL, mainPath + tInfoDataFileURL, tInfoLocalDataFileName));
		dataD = decrypt(data);
		hub.textesInfo = dataD;

		// The localisation file is shared by both languages and is not encrypted. SetLoc must run
		// right after because it reads hub.locTextes.
		yield return StartCoroutine(GetCachedData(mainPath + locVersFileURL, mainPath + locDataFileURL, locLocalDataFileName));
		hub.locTextes = data;
		SetLoc();

		yield return StartCoroutine(GetCachedData(mainPath + nomVersFileURL, mainPath + nomDataFileURL, nomLocalDataFileName));
		dataD = decrypt(data);
		hub.noms = dataD;

		// gofetch becomes true two seconds after the last file is loaded.
		yield return new WaitForSeconds(2);
		gofetch = true;
	}

	/// <summary>
	/// Same order as GetInfoBaseFR, using the English data files. The bon version URLs are shared
	/// with French, so one server number governs both languages, but each language keeps its own
	/// local version file, such as 0bonArts_eENG.txt.
	/// </summary>
	public virtual IEnumerator GetInfoBaseENG(){
		
		yield return StartCoroutine(GetCachedData(mainPath+bonAVersFileURL, mainPath+bonADataFileURLENG, bonALocalDataFileNameENG));
		yield return StartCoroutine(GetCachedData(mainPath+bonGVersFileURL, mainPath+bonGDataFileURLENG, bonGLocalDataFileNameENG));
		yield return StartCoroutine(GetCachedData(mainPath+bonHVersFileURL, mainPath+bonHDataFileURLENG, bonHLocalDataFileNameENG));
		yield return StartCoroutine(GetCachedData(mainPath+bonSVersFileURL, mainPath+bonSDataFileURLENG, bonSLocalDataFileNameENG));
		
		yield return StartCoroutine(GetCachedData(mainPath + nbVillesFileURL, mainPath + nbVillesDataFileURL, nbVillesLocalDataFileName));
		hub.nbVilles = data;
		
		yield return StartCoroutine(GetCachedData(mainPath + nbInfoFileURL, mainPath + nbInfoDataFileURL, nbInfoLocalDataFileName));
		dataNb = int.Parse(data);
		hub.nbTexteInfo = dataNb;
		
		yield return StartCoroutine(GetCachedData(mainPath + villeRegVersFileURL, mainPath + villeRegDataFileURLENG, villeRegLocalDataFileNameENG));
		dataD = decrypt(data);
		hub.villeREG = dataD;
		
		yield return StartCoroutine(GetCachedData(mainPath + villeMsVersFileURL, mainPath + villeMsDataFileURLENG, villeMsLocalDataFileNameENG));
		dataD = decrypt(data);
		hub.villeMS = dataD;
		
		yield return StartCoroutine(GetCachedData(mainPath + tInfoVersFileURL, mainPath + tInfoDataFileURLENG, tInfoLocalDataFileNameENG));
		dataD = decrypt(data);
		hub.textesInfo = dataD;
		
		// Same localisation URL and local file as the French sequence.
		yield return StartCoroutine(GetCachedData(mainPath + locVersFileURL, mainPath + locDataFileURL, locLocalDataFileName));
		hub.locTextes = data;
		SetLoc();

		yield return StartCoroutine(GetCachedData(mainPath + nomVersFileURL, mainPath + nomDataFileURLENG, nomLocalDataFileNameENG));
		dataD = decrypt(data);
		hub.noms = dataD;

		yield return new WaitForSeconds(2);
		gofetch = true;
	}

	/// <summary>
	/// Reloads both city lists from disk for the current language, without any network access. Both
	/// files must exist and hold valid Base64 cipher text, or the read or decrypt throws.
	/// </summary>
	public virtual void SetCities(){
		string path = Application.persistentDataPath;
		string msCity = null;
		string courseCity = null;
		// langue 0 selects the French files. Any other value selects the English ones.
		if(loc.langue == 0){
			msCity = "/villesMS_FR.txt";
			courseCity = "/villesFR.txt";
		}else{
			msCity = "/villesMS_ENG.txt";
			courseCity = "/villesENG.txt";
		}
		
		string msCityPath = path + msCity;
		string readMSCities = File.ReadAllText(msCityPath);
		hub.villeMS = decrypt(readMSCities);
		
		string rCityPath = path + courseCity;
		string readRegCities = File.ReadAllText(rCityPath);
		hub.villeREG = decrypt(readRegCities);
	}

	/// <summary>
	/// Replaces both city lists with the placeholder "VIDE" so the decrypted text is no longer kept
	/// in hub.
	/// </summary>
	public virtual void CleanCities(){
		hub.villeREG = "VIDE";
		hub.villeMS = "VIDE";
	}

	/// <summary>
	/// Fills source.nomsListe with seven names picked by line index from hub.noms, using the
	/// current master course's namesList.
	/// </summary>
	public virtual void SetMSnames(){
		int offset = 0;
		if(loc.langue == 0)
			offset = 0;
		if(loc.langue == 1)
			offset = 40;

		for(int m = 0; m < 7; m++){
			int numb = source.masterSeriesInfo[source.currentCourseMS].namesList[m];
			string[] tmpNoms = hub.noms.Split(new char[]{'\n'});
			// numb+offset must be below the line count of hub.noms, or this throws.
			string namePassage = tmpNoms[numb+offset];
			source.nomsListe[m] = namePassage;
		}
	}

	/// <summary>
	/// Refreshes the current master-series question file. hub.infoPiste must have at least seven
	/// entries: index 6 is the version path and index 5 the data path, both relative to msPath.
	/// </summary>
	public virtual IEnumerator GetMsUpdate(){
		villeTMP = hub.infoPiste; 
		vURL = msPath + villeTMP[6];
		dURL = msPath + villeTMP[5];
		// For example, currentCourseMS 20 gives local file 20.txt and version file 020.txt, the
		// same names BuildTextRegMS seeded.
		localNA = source.currentCourseMS + ".txt";
		yield return StartCoroutine(GetCachedData(vURL, dURL, localNA));
	}

	/// <summary>
	/// Refreshes the current circuit's question file. hub.infoPiste must have at least fourteen
	/// entries, with index 13 as the version suffix and index 12 as the data suffix.
	/// </summary>
	public virtual IEnumerator GetCircuitUpdate(){
		villeTMP = hub.infoPiste;
		vURL = regPath + source.currentCourse + villeTMP[13];
		dURL = regPath + source.currentCourse + villeTMP[12];
		// For example, currentCourse 4 gives C4.txt and version file 0C4.txt, matching
		// BuildTextRegFr/ENG.
		localNA = "C" + source.currentCourse + ".txt";
		yield return StartCoroutine(GetCachedData(vURL, dURL, localNA));
	}

	/// <summary>
	/// Loads one data file into data, preferring a newer server copy. It reads the local version,
	/// then requests urlV. If the request fails, it reads the local file. If the server number is
	/// higher, it downloads urlD and saves both files. Otherwise it reads the local file. Callers
	/// must wait for it with yield return before reading data.
	/// </summary>
	public virtual IEnumerator GetCachedData(string urlV, string urlD, string localN) {
		
		// Resets the shared state so a previous call's result is not mistaken for this one's.
		dataIsLoaded = false;
		data = null;
		oldVersion = -1;
		// For example, localN "C4.txt" gives the version file <persistent>/0C4.txt.
		string veFile = LocalVersionFileName + localN;
		versionFileName = Path.Combine(Application.persistentDataPath, veFile);
		if (File.Exists(versionFileName)) {
			versionString = File.ReadAllText(versionFileName);
			// int.Parse throws on an empty or non-numeric version file. In that case the coroutine
			// stops and data stays null.
			oldVersion = int.Parse(versionString);
		}
		WWW www = new WWW(urlV);
		yield return www;
		// Offline branch: the local copy is read. File.ReadAllText throws if that file does not
		// exist.
		if (!string.IsNullOrEmpty (www.error)){
			string dataFileName = Path.Combine(Application.persistentDataPath, localN);
			data = File.ReadAllText(dataFileName);
			internetOff = true;
		}else if (!string.IsNullOrEmpty (www.text)){
			string dataFileName = Path.Combine(Application.persistentDataPath, localN);
			versionString2 = www.text;
			// The server text must be a plain integer, or int.Parse throws and data stays null.
			version = int.Parse (versionString2);
			// Example: local version 3 and server 5 triggers a download; server 3 or lower skips
			// it and reads the local copy.
			if (version > oldVersion) {
				www = new WWW (urlD);
				yield return www;
				if (string.IsNullOrEmpty (www.error) && !string.IsNullOrEmpty (www.text)) {
					data = www.text;
					// The data is saved before the version number. If the second write fails, the
					// old number remains, and the next run downloads the data again.
					File.WriteAllText (dataFileName, data);
					File.WriteAllText (versionFileName, version.ToString());
					dataIsLoaded = true;
					Telechargement = true;
					yield return www;
					yield break;
				}
			}
			// This path is reached when no newer version exists or the download failed. Either way
			// the local copy is read. If it is missing, data stays null.
			if (File.Exists (dataFileName)) {
				data = File.ReadAllText (dataFileName);
				yield break;
			}
		}
		// Reached only when the offline branch finishes, when the version text was empty, or when
		// no local copy existed. A successful read or download returns earlier.
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Copies the first nb newline-separated lines of source into dest[0..nb-1]. dest must already
	/// hold nb elements and source must have at least nb lines, or an index error is thrown.
	/// </summary>
	public virtual void Transfert(string source, List<string> dest, int nb){
		for(int a = 0; a < nb; a++){
			string[] tmpNoms = source.Split(new char[]{'\n'});
			dest[a] = tmpNoms[a];
		}
	}

	/// <summary>
	/// Decodes Base64 text and decrypts it with AES in ECB mode and PKCS7 padding, then returns the
	/// bytes as UTF-8 text. Non-Base64 input throws FormatException, and wrong key or bad padding
	/// throws CryptographicException.
	/// </summary>
	public virtual string decrypt(string toDecrypt){
		// The key is the UTF-8 bytes of a fixed string, so encrypted files must have been produced
		// with the same bytes. The Key setter rejects byte counts that are not a valid AES key
		// size.
		byte[] keyArray = UTF8Encoding.UTF8.GetBytes("REPLACE_WITH_32_BYTE_KEY_0000000");
		byte[] toEncryptArray = System.Convert.FromBase64String(toDecrypt);
		RijndaelManaged rDel = new RijndaelManaged();
		rDel.Key = keyArray;
		// ECB uses no IV, so only the key is needed to decrypt.
		rDel.Mode = CipherMode.ECB;
		rDel.Padding = PaddingMode.PKCS7;
		ICryptoTransform cTransform = rDel.CreateDecryptor();
		byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
		return UTF8Encoding.UTF8.GetString(resultArray);
	}

	/// <summary>
	/// Takes line inNumb of hub.locTextes, splits it on '#', and copies the first six fields into
	/// dest[0..5]. For example, a line "a#b#c#d#e#f" fills dest with a through f. The line needs at
	/// least six fields and dest at least six elements.
	/// </summary>
	public virtual void Transfertloc(List<string> dest, int inNumb){
		for(int a = 0; a < 6; a++){
			string[] tmpNoms = hub.locTextes.Split(new char[]{'\n'});
			string[] tmpLocText1 = tmpNoms[inNumb].Split(new char[]{'#'});
			dest[a] = tmpLocText1[a];
		}
	}

	public virtual void SetLoc(){
		
		//General
		Transfertloc(loc.locTextGeneral.locRetour, 0);
		Transfertloc(loc.locTextGeneral.locOUI, 1);
		Transfertloc(loc.locTextGeneral.locNON, 2);
		Transfertloc(loc.locTextGeneral.locNext, 3);
		Transfertloc(loc.locTextGeneral.locStart, 4);
		Transfertloc(loc.locTextGeneral.locPOS1, 5);
		Transfertloc(loc.locTextGeneral.locPOS1, 5);
		Transfertloc(loc.locTextGeneral.locPOS2, 6);
		Transfertloc(loc.locTextGeneral.locCourse, 7);

		// panProfil = infoJoueur 8-23
		Transfertloc(loc.locTextPanProfil.locPrenom, 8);
		Transfertloc(loc.locTextPanProfil.locInputPrenom, 9);
		Transfertloc(loc.locTextPanProfil.locNom, 10);
		Transfertloc(loc.locTextPanProfil.locInputNom, 11);
		Transfertloc(loc.locTextPanProfil.locCouleur, 12);
		Transfertloc(loc.locTextPanProfil.locRecommencer, 13);
		Transfertloc(loc.locTextPanProfil.locTextIntro1, 14);
		Transfertloc(loc.locTextPanProfil.locTextIntro2, 15);
		Transfertloc(loc.locTextPanProfil.locTextIntro3, 16);
		Transfertloc(loc.locTextPanProfil.locTextIndicStart, 17);
		Transfertloc(loc.locTextPanProfil.locTextTitre1, 18);
		Transfertloc(loc.locTextPanProfil.locTextTitre2, 19);
		Transfertloc(loc.locTextPanProfil.locCategories, 20);
		Transfertloc(loc.locTextPanProfil.locUpdate, 21);
		Transfertloc(loc.locTextPanProfil.locTextInstBut, 22);
		Transfertloc(loc.locTextPanProfil.locVSmode, 23);

		// panVille = voyage 24
		Transfertloc(loc.locTextPanVille.locIndicVille1, 24);

		// panStatistique = finCourse 25 - 37
		Transfertloc(loc.locTextPanStat.locTitreStatQ, 25);
		Transfertloc(loc.locTextPanStat.locTitreStatR, 26);
		Transfertloc(loc.locTextPanStat.locTourStat, 27);
		Transfertloc(loc.locTextPanStat.locCompStat, 28);
		Transfertloc(loc.locTextPanStat.locTempsStat, 29);
		Transfertloc(loc.locTextPanStat.locTitreTableau, 30);
		Transfertloc(loc.locTextPanStat.locTitreResume, 31);
		Transfertloc(loc.locTextPanStat.locIndicationStat1, 32);
		Transfertloc(loc.locTextPanStat.locIndicationStat2, 33);
		Transfertloc(loc.locTextPanStat.locIndicationStat3, 34);
		Transfertloc(loc.locTextPanStat.locIndicationStat4, 35);
		Transfertloc(loc.locTextPanStat.locReussite, 36);
		Transfertloc(loc.locTextPanStat.locVitesse, 37);

		// panAccomplissement = finCourse 38 - 42
		Transfertloc(loc.locTextPanAch.locTitreAch, 38);
		Transfertloc(loc.locTextPanAch.locXpPoints, 39);
		Transfertloc(loc.locTextPanAch.locBonRep, 40);
		Transfertloc(loc.locTextPanAch.locXPpointCourse, 41);
		Transfertloc(loc.locTextPanAch.locBonPos, 42);
		
		// panQuitter = finCourse 43 - 51
		Transfertloc(loc.locTextPanQuit.locQuitterText, 43);
		Transfertloc(loc.locTextPanQuit.locTextNG, 44);
		Transfertloc(loc.locTextPanQuit.locRestartP, 45);
		Transfertloc(loc.locTextPanQuit.locRestartL, 46);
		Transfertloc(loc.locTextPanQuit.locQuitterT, 47);
		Transfertloc(loc.locTextPanQuit.locQuitterP, 48);
		Transfertloc(loc.locTextPanQuit.locQuitterMenu, 49);
		Transfertloc(loc.locTextPanQuit.locXP, 50);
		Transfertloc(loc.locTextPanQuit.locAds, 51);

		// menu = divers 52 - 58
		Transfertloc(loc.locTextMenuGen.locMenuInstruct0, 52);
		Transfertloc(loc.locTextMenuGen.locMenuInstruct1, 53);
		Transfertloc(loc.locTextMenuGen.locMenuInstruct2, 54);
		Transfertloc(loc.locTextMaster.locQuart, 55);
		Transfertloc(loc.locTextMaster.locDemi, 56);
		Transfertloc(loc.locTextMaster.locFinal, 57);
		Transfertloc(loc.locTextMaster.locMSInst, 58);
		
		// Tutoriels = 59 - 72
		Transfertloc(loc.locREGTut.locRInd0, 59);
		Transfertloc(loc.locREGTut.locRInd1, 60);
		Transfertloc(loc.locREGTut.locRInd2, 61);
		Transfertloc(loc.locREGTut.locRInd3, 62);
		Transfertloc(loc.locREGTut.locRInd4, 63);
		Transfertloc(loc.locREGTut.locRInd5, 64);
		Transfertloc(loc.locREGTut.locRInd6, 65);
		Transfertloc(loc.locREGTut.locRInd7, 66);

		Transfertloc(loc.locMSTut.locInd0, 67);
		Transfertloc(loc.locMSTut.locInd1, 68);
		Transfertloc(loc.locMSTut.locInd2, 69);
		Transfertloc(loc.locMSTut.locInd3, 70);
		Transfertloc(loc.locMSTut.locInd4, 71);
		Transfertloc(loc.locMSTut.locInd5, 72);
		
		//Credits = 73 - 82
		Transfertloc(loc.locTextCredits.locIdees, 73);
		Transfertloc(loc.locTextCredits.locConception, 74);
		Transfertloc(loc.locTextCredits.locCorrection, 75);
		Transfertloc(loc.locTextCredits.locTraduction, 76);
		Transfertloc(loc.locTextCredits.locDomaine, 77);
		Transfertloc(loc.locTextCredits.locCreation, 78);
		Transfertloc(loc.locTextCredits.locSonC, 79);
		Transfertloc(loc.locTextCredits.locMusique, 80);
		Transfertloc(loc.locTextCredits.locRemerciements, 81);
		Transfertloc(loc.locTextCredits.locVisite, 82);

		//Cadeau
		Transfertloc(loc.locTextCadeau.locCad1, 83);
		Transfertloc(loc.locTextCadeau.locCad2, 84);
		Transfertloc(loc.locTextCadeau.locCad3, 85);

		//Regles
		Transfertloc(loc.locTextRegles.locDrapInfo, 86);
		Transfertloc(loc.locTextRegles.locVSinfo, 87);
		Transfertloc(loc.locTextRegles.locApprentInfo, 88);
		Transfertloc(loc.locTextRegles.locResInfo, 89);
		Transfertloc(loc.locTextRegles.locEtiqInfo, 90);
		Transfertloc(loc.locTextRegles.locSettingsInfo, 91);
		Transfertloc(loc.locTextRegles.locEtoilesInfo, 92);
		Transfertloc(loc.locTextRegles.locChangInfo, 93);
		Transfertloc(loc.locTextRegles.locCalenInfo, 94);
		Transfertloc(loc.locTextRegles.locBonusInfo, 95);
		Transfertloc(loc.locTextRegles.locFreinInfo, 96);
		Transfertloc(loc.locTextRegles.locRegleTitre, 97);
		Transfertloc(loc.locTextRegles.locSavoir, 98);
		Transfertloc(loc.locTextRegles.locMath, 99);
		Transfertloc(loc.locTextRegles.locArts, 100);
		Transfertloc(loc.locTextRegles.locGeo, 101);
		Transfertloc(loc.locTextRegles.locHist, 102);
		Transfertloc(loc.locTextRegles.locSciences, 103);
		Transfertloc(loc.locTextRegles.locCouleurs, 104);
		Transfertloc(loc.locTextRegles.locRep, 105);
		Transfertloc(loc.locTextRegles.locDernier, 106);
		Transfertloc(loc.locTextRegles.locChoixMode, 107);
		Transfertloc(loc.locTextRegles.locApprentMode, 108);
		Transfertloc(loc.locTextRegles.locAppareil, 109);
		Transfertloc(loc.locTextRegles.locDepApprent, 110);

		// The text is replaced by "DONE" once all lists are filled. Calling SetLoc again without
		// reloading would throw, because "DONE" has only one field.
		hub.locTextes = "DONE";
	}
}
