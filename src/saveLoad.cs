/*
 * Copies game progress between the shared master object, the infoPlayer record and Unity's
 * PlayerPrefs store, with one flat key per value. Profile and settings go through SaveInfoPlayer
 * and LoadInfoPlayer, or through smaller subsets such as SaveCom and LoadCom, SaveType,
 * SaveCurrentCourse and the XP methods. Race results use keys made from an entry index plus a
 * suffix, such as 12playerPos or 40VS. SavePlayAll, LoadPlay and LoadEtatRec walk whole index
 * ranges. SavePos, SavePlay and SavePlPos write only the entry picked by currentCourse or
 * currentCourseMS, so those indexes and the regulier and masterS flags must be set before they
 * run.
 */
using UnityEngine;
using System;
using UnityEngine.UI;


///////////////////////////// PLAYERPREF SAVE SYSTEM ///////////////////////////////////////////

//Int:// 
//xpPoints (XP obtenu pendant la saison)

//Strings:// 
//PrenomPL (Prenom que le joueur a indique)
//nomPL (Nom que le joueur a indique)
// couleur ( Couleur Equis )

// currentCourse ( Course en cours dans le 1er carnet)

// startText ( afficher commentaires non )

///////////////////////////// FIN DES PLAYERPREF SAVE SYSTEM ///////////////////////////////////////////


[System.Serializable]
public class saveLoad : MonoBehaviour {
	
	/// <summary>
	/// Shared game state that almost every method reads or writes: the flags regulier, masterS,
	/// vsMode and restart, the selected indexes currentCourse and currentCourseMS, and the raceInfo
	/// and masterSeriesInfo tables. It must be assigned before any method that touches it runs. In
	/// a save method, a missing reference throws at the first access, and any keys written before
	/// that point stay written.
	/// </summary>
	public master source;
	/// <summary>
	/// Player profile record: names and their flags, colour, XP, counters, subject values and
	/// etoiles. SaveInfoPlayer, LoadInfoPlayer, SaveCom, LoadCom and the XP methods copy its fields
	/// one to one. A new field only persists once both the save side and the load side handle it
	/// under the same key string.
	/// </summary>
	public infoPlayer infoP;
	public localisation loc;
	
	// Supprimer cauchemar derriere recu:
	public virtual void  CleanDserie() {
		// Zeroes the first nine entries of source.tempsToListe, indexes 0 to 8. Entries from index
		// 9 onward keep their values. The collection must hold at least nine entries.
		for (int a = 0; a < 9; a++) {
			// If the collection has fewer than nine entries, the exception leaves the lower
			// indexes already zeroed, and the SavePlay call below is never reached.
			source.tempsToListe[a] = 0;
		}
		
		// Persists only the selected race through SavePlay. That is the playerPos of
		// raceInfo[currentCourse] when regulier is set, and the four master-series values of
		// currentCourseMS when masterS is set. tempsToListe is not among the keys SavePlay writes,
		// and no key in this class holds it, so the zeroed entries live in memory only.
		SavePlay();
	}
	
	// Supprimer cauchemar derriere recu (Rien tourne a gauche, Rien tourne derriere)
	public virtual void  CleanRec() {
		// Empties the three shift collections gShift, tShift and dShift. Nothing is written to
		// PlayerPrefs and no method in this class loads them back, so the cleared state lasts only
		// until they are refilled in memory.
		source.gShift.Clear();
		source.tShift.Clear();
		source.dShift.Clear();
	}
	
	
	public virtual void  SaveXP() {
		// Writes the current XP total under the xpPoints key. SaveInfoPlayer, SaveCom and
		// SaveXpPoints write the same key, so whichever of them runs last decides the stored
		// value. None of these methods calls PlayerPrefs.Save, so the value reaches disk when
		// Unity flushes PlayerPrefs itself, for example on a normal application quit.
		PlayerPrefs.SetInt("xpPoints", infoP.xpPoints);
	}
	
	public virtual void  LoadXP() {
		// Reads xpPoints back into infoP. If the key was never written, GetInt returns 0, so on a
		// first run the XP total becomes 0. This replaces any value set in the inspector or
		// earlier in the session.
		infoP.xpPoints = PlayerPrefs.GetInt("xpPoints");
	}
	
	public virtual void  SaveInfoPlayer() {
		// Writes the full profile, plus the mode flags and selected race indexes from source, in
		// one pass. Each field has a fixed key that LoadInfoPlayer reads back, and renaming a key
		// on one side only makes the next load fall back to the default for that field.
		// PlayerPrefs keys are global, so this pass also replaces the xpPoints, mode and index
		// values that the smaller save methods write.
		PlayerPrefs.SetString("PrenomPL", infoP.prenomPL);
		// Bool fields go through PlayerPrefsX because PlayerPrefs only has int, float and string
		// setters. They must be read back with PlayerPrefsX.GetBool under the same key to come
		// back as bools.
		PlayerPrefsX.SetBool("preVide", infoP.preVide);
		PlayerPrefs.SetString("nomPL", infoP.nomPL);
		// Each name string is stored next to its own flag, preVide with PrenomPL and nomVide with
		// nomPL. LoadInfoPlayer restores both members of a pair from the same save.
		PlayerPrefsX.SetBool("nomVide", infoP.nomVide);
		PlayerPrefs.SetInt("couleur", infoP.couleur);
		PlayerPrefs.SetInt("xpPoints", infoP.xpPoints);
		PlayerPrefs.SetInt("orPos", infoP.orPos);
		// orPos and argPos are written only by this full pass. No smaller save method covers them,
		// so a change to either persists only when SaveInfoPlayer runs.
		PlayerPrefs.SetInt("argPos", infoP.argPos);
		PlayerPrefsX.SetBool("interXp", infoP.interXp);
		// cielNB and bgNB are also in the SaveCom subset, so either method can update their stored
		// values, and the later call wins.
		PlayerPrefs.SetInt("cielNB", infoP.cielNB);
		PlayerPrefs.SetInt("bgNB", infoP.bgNB);
		// The four subject values use the same keys as in SaveCom. PlayerPrefs does not care about
		// write order; only the key strings link a save to a load.
		PlayerPrefs.SetInt("indSciences", infoP.indSciences);
		PlayerPrefs.SetInt("indArts", infoP.indArts);
		PlayerPrefs.SetInt("indHist", infoP.indHist);
		PlayerPrefs.SetInt("indGeo", infoP.indGeo);
		// etoiles closes the infoP block. It is also in the SaveCom subset, which stores it under
		// the same key.
		PlayerPrefs.SetInt("etoiles", infoP.etoiles);
		// From here the values come from source instead of infoP. regulier and masterS decide
		// which table SavePos and SavePlay write, so storing them with the profile lets
		// LoadInfoPlayer restore the active series together with the race indexes below.
		PlayerPrefsX.SetBool("regulier", source.regulier);
		PlayerPrefsX.SetBool("masterS", source.masterS);
		PlayerPrefsX.SetBool("vsMode", source.vsMode);
		// currentCourse indexes raceInfo and currentCourseMS indexes masterSeriesInfo in the
		// per-race save methods. Storing both lets the selected race survive an application
		// restart. SaveCurrentCourse writes the same two keys, so the later of the two calls
		// decides what is stored.
		PlayerPrefs.SetInt("currentCourse", source.currentCourse);
		PlayerPrefs.SetInt("currentCourseMS", source.currentCourseMS);
		PlayerPrefsX.SetBool("startText", infoP.startText);
		// The second name pair uses the keys Prenom2, pre2, nom2 and nomV2. The flag preV2 is
		// stored under pre2, not under its field name. LoadInfoPlayer uses the same spelling, so
		// both sides must change together.
		PlayerPrefs.SetString("Prenom2", infoP.prenom2);
		PlayerPrefsX.SetBool("pre2", infoP.preV2);
		PlayerPrefs.SetString("nom2", infoP.nom2);
		PlayerPrefsX.SetBool("nomV2", infoP.nomV2);
	}
	
	public virtual void  LoadInfoPlayer() {
		// Mirrors SaveInfoPlayer key for key, and assigns every field without checking whether its
		// key exists. An absent key yields the getter's default, 0 for GetInt, instead of keeping
		// the current field value. Calling this before any save therefore resets the profile
		// rather than leaving it alone.
		infoP.prenomPL = PlayerPrefs.GetString("PrenomPL");
		infoP.preVide = PlayerPrefsX.GetBool("preVide");
		// Each string loads independently of its flag. Nothing here checks that nomPL and nomVide,
		// or prenomPL and preVide, agree with each other.
		infoP.nomPL = PlayerPrefs.GetString("nomPL");
		infoP.nomVide = PlayerPrefsX.GetBool("nomVide");
		// couleur, orPos and argPos are not part of LoadCom, so this method is the only path in
		// this class that restores them.
		infoP.couleur = PlayerPrefs.GetInt("couleur");
		infoP.xpPoints = PlayerPrefs.GetInt("xpPoints");
		infoP.orPos = PlayerPrefs.GetInt("orPos");
		infoP.argPos = PlayerPrefs.GetInt("argPos");
		infoP.interXp = PlayerPrefsX.GetBool("interXp");
		infoP.cielNB = PlayerPrefs.GetInt("cielNB");
		infoP.bgNB = PlayerPrefs.GetInt("bgNB");
		infoP.indSciences = PlayerPrefs.GetInt("indSciences");
		infoP.indArts = PlayerPrefs.GetInt("indArts");
		infoP.indHist = PlayerPrefs.GetInt("indHist");
		infoP.indGeo = PlayerPrefs.GetInt("indGeo");
		infoP.etoiles = PlayerPrefs.GetInt("etoiles");
		infoP.startText = PlayerPrefsX.GetBool("startText");
		// The mode flags come back as two independent keys, so both can load as true. In that case
		// SavePos and SavePlay write to both tables in the same call.
		source.regulier = PlayerPrefsX.GetBool("regulier");
		source.masterS = PlayerPrefsX.GetBool("masterS");
		source.vsMode = PlayerPrefsX.GetBool("vsMode");
		// The race indexes load without a range check. A stored currentCourse outside 0 to 25, or
		// a currentCourseMS outside 0 to 80, makes SavePos, SavePlay and SavePlPos write nothing
		// for that table, because no branch matches.
		source.currentCourse = PlayerPrefs.GetInt("currentCourse");
		source.currentCourseMS = PlayerPrefs.GetInt("currentCourseMS");
		infoP.prenom2 = PlayerPrefs.GetString("Prenom2");
		infoP.preV2 = PlayerPrefsX.GetBool("pre2");
		infoP.nom2 = PlayerPrefs.GetString("nom2");
		infoP.nomV2 = PlayerPrefsX.GetBool("nomV2");
		// pubShow is read from the pub key, which none of the save methods in this class write.
		// When the key is absent, GetInt yields 0. It is the only value in this method with no
		// matching write in SaveInfoPlayer.
		infoP.pubShow = PlayerPrefs.GetInt("pub");
	}
	
	public virtual void  SaveType() {
		// Stores only which series are active, leaving the race indexes and other values as last
		// saved. A later load therefore pairs these flags with whatever currentCourse and
		// currentCourseMS were stored earlier.
		PlayerPrefsX.SetBool("regulier", source.regulier);
		// The two flags are written back to back, with no check that only one of them is set.
		PlayerPrefsX.SetBool("masterS", source.masterS);
	}
	
	public virtual void  SaveCom() {
		// Saves a subset of the profile: XP, cielNB, bgNB, vsMode from source, interXp, the four
		// subject values and etoiles. It uses the same keys as SaveInfoPlayer for these fields, so
		// it refreshes them without touching the names, colour, orPos, argPos, mode flags or race
		// indexes.
		PlayerPrefs.SetInt("xpPoints", infoP.xpPoints);
		PlayerPrefs.SetInt("cielNB", infoP.cielNB);
		PlayerPrefs.SetInt("bgNB", infoP.bgNB);
		// vsMode is the only value in this subset taken from source rather than infoP. LoadCom
		// writes it back into source, so both sides must keep the same target object.
		PlayerPrefsX.SetBool("vsMode", source.vsMode);
		PlayerPrefsX.SetBool("interXp", infoP.interXp);
		PlayerPrefs.SetInt("indSciences", infoP.indSciences);
		PlayerPrefs.SetInt("indArts", infoP.indArts);
		PlayerPrefs.SetInt("indHist", infoP.indHist);
		PlayerPrefs.SetInt("indGeo", infoP.indGeo);
		PlayerPrefs.SetInt("etoiles", infoP.etoiles);
	}
	
	public virtual void  LoadCom() {
		// Reads back exactly the keys SaveCom writes, into the same fields. Absent int keys load
		// as 0, so calling this before any save zeroes XP, the counters, the subject values and
		// etoiles.
		infoP.xpPoints = PlayerPrefs.GetInt("xpPoints");
		infoP.cielNB = PlayerPrefs.GetInt("cielNB");
		infoP.bgNB = PlayerPrefs.GetInt("bgNB");
		source.vsMode = PlayerPrefsX.GetBool("vsMode");
		infoP.interXp = PlayerPrefsX.GetBool("interXp");
		infoP.indSciences = PlayerPrefs.GetInt("indSciences");
		infoP.indArts = PlayerPrefs.GetInt("indArts");
		infoP.indHist = PlayerPrefs.GetInt("indHist");
		infoP.indGeo = PlayerPrefs.GetInt("indGeo");
		// LoadCom leaves the names, colour, orPos, argPos, regulier, masterS and race indexes as
		// they are in memory.
		infoP.etoiles = PlayerPrefs.GetInt("etoiles");
	}
	
	public virtual void  SaveCurrentCourse() {
		// Stores the active-series flags and both race indexes, plus restart and vsMode. SavePos
		// and SavePlay read the in-memory indexes, so they do not depend on this call. Reloading
		// the selected race later, through LoadInfoPlayer, does depend on this call or on
		// SaveInfoPlayer.
		PlayerPrefsX.SetBool("regulier", source.regulier);
		// These two writes are the same as SaveType, so a call to this method already covers
		// everything SaveType stores.
		PlayerPrefsX.SetBool("masterS", source.masterS);
		PlayerPrefs.SetInt("currentCourse", source.currentCourse);
		PlayerPrefs.SetInt("currentCourseMS", source.currentCourseMS);
		// restart is written only here, and no load method in this class reads the restart key.
		PlayerPrefsX.SetBool("restart", source.restart);
		// vsMode is also written by SaveCom and SaveInfoPlayer; the stored value is whichever call
		// ran last.
		PlayerPrefsX.SetBool("vsMode", source.vsMode);
	}
	
	/// <summary>
	/// Writes every stored race result in one pass. Each key is the entry index followed by a
	/// suffix: playerPos for raceInfo, and etat, pRP and VS for masterSeriesInfo. It covers
	/// raceInfo 0 to 9 and masterSeriesInfo 0 to 80. raceInfo entries 10 to 25 are written only by
	/// SavePos, SavePlay and SavePlPos, and etatRec only by SavePlay. If a table is shorter, the
	/// method throws partway, with the earlier keys already written.
	/// </summary>
	public virtual void  SavePlayAll() {
		////////////////////////// CARNET 1
		
		PlayerPrefs.SetInt("0playerPos", source.raceInfo[0].playerPos);
		// Each key is the index written as decimal digits followed by playerPos, so index 3 gives
		// 3playerPos. LoadPlay builds the same names, and a key spelled differently here would be
		// saved under a name that is never read.
		PlayerPrefs.SetInt("1playerPos", source.raceInfo[1].playerPos);
		PlayerPrefs.SetInt("2playerPos", source.raceInfo[2].playerPos);
		PlayerPrefs.SetInt("3playerPos", source.raceInfo[3].playerPos);
		PlayerPrefs.SetInt("4playerPos", source.raceInfo[4].playerPos);
		PlayerPrefs.SetInt("5playerPos", source.raceInfo[5].playerPos);
		PlayerPrefs.SetInt("6playerPos", source.raceInfo[6].playerPos);
		PlayerPrefs.SetInt("7playerPos", source.raceInfo[7].playerPos);
		PlayerPrefs.SetInt("8playerPos", source.raceInfo[8].playerPos);
		// Index 9 is the last regular entry written here, so after this method the stored
		// playerPos values for 10 to 25 are still whatever the per-race save methods last wrote.
		PlayerPrefs.SetInt("9playerPos", source.raceInfo[9].playerPos);
		
		////////////////////////// CARNET 2
		PlayerPrefs.SetInt("0etat", source.masterSeriesInfo[0].etat);
		// Each master-series entry stores three values: etat under Netat, playerRacePos under NpRP
		// and vsPos under NVS, where N is the index. Index 12 gives 12etat, 12pRP and 12VS. The
		// suffix follows the full index, so entries 1 and 11 never share a key.
		PlayerPrefs.SetInt("0pRP", source.masterSeriesInfo[0].playerRacePos);
		PlayerPrefs.SetInt("0VS", source.masterSeriesInfo[0].vsPos);
		PlayerPrefs.SetInt("1etat", source.masterSeriesInfo[1].etat);
		PlayerPrefs.SetInt("1pRP", source.masterSeriesInfo[1].playerRacePos);
		PlayerPrefs.SetInt("1VS", source.masterSeriesInfo[1].vsPos);
		PlayerPrefs.SetInt("2etat", source.masterSeriesInfo[2].etat);
		PlayerPrefs.SetInt("2pRP", source.masterSeriesInfo[2].playerRacePos);
		PlayerPrefs.SetInt("2VS", source.masterSeriesInfo[2].vsPos);
		PlayerPrefs.SetInt("3etat", source.masterSeriesInfo[3].etat);
		PlayerPrefs.SetInt("3pRP", source.masterSeriesInfo[3].playerRacePos);
		PlayerPrefs.SetInt("3VS", source.masterSeriesInfo[3].vsPos);
		PlayerPrefs.SetInt("4etat", source.masterSeriesInfo[4].etat);
		PlayerPrefs.SetInt("4pRP", source.masterSeriesInfo[4].playerRacePos);
		PlayerPrefs.SetInt("4VS", source.masterSeriesInfo[4].vsPos);
		PlayerPrefs.SetInt("5etat", source.masterSeriesInfo[5].etat);
		PlayerPrefs.SetInt("5pRP", source.masterSeriesInfo[5].playerRacePos);
		PlayerPrefs.SetInt("5VS", source.masterSeriesInfo[5].vsPos);
		PlayerPrefs.SetInt("6etat", source.masterSeriesInfo[6].etat);
		PlayerPrefs.SetInt("6pRP", source.masterSeriesInfo[6].playerRacePos);
		PlayerPrefs.SetInt("6VS", source.masterSeriesInfo[6].vsPos);
		PlayerPrefs.SetInt("7etat", source.masterSeriesInfo[7].etat);
		PlayerPrefs.SetInt("7pRP", source.masterSeriesInfo[7].playerRacePos);
		PlayerPrefs.SetInt("7VS", source.masterSeriesInfo[7].vsPos);
		PlayerPrefs.SetInt("8etat", source.masterSeriesInfo[8].etat);
		PlayerPrefs.SetInt("8pRP", source.masterSeriesInfo[8].playerRacePos);
		PlayerPrefs.SetInt("8VS", source.masterSeriesInfo[8].vsPos);
		PlayerPrefs.SetInt("9etat", source.masterSeriesInfo[9].etat);
		PlayerPrefs.SetInt("9pRP", source.masterSeriesInfo[9].playerRacePos);
		PlayerPrefs.SetInt("9VS", source.masterSeriesInfo[9].vsPos);
		PlayerPrefs.SetInt("10etat", source.masterSeriesInfo[10].etat);
		PlayerPrefs.SetInt("10pRP", source.masterSeriesInfo[10].playerRacePos);
		PlayerPrefs.SetInt("10VS", source.masterSeriesInfo[10].vsPos);
		PlayerPrefs.SetInt("11etat", source.masterSeriesInfo[11].etat);
		PlayerPrefs.SetInt("11pRP", source.masterSeriesInfo[11].playerRacePos);
		PlayerPrefs.SetInt("11VS", source.masterSeriesInfo[11].vsPos);
		PlayerPrefs.SetInt("12etat", source.masterSeriesInfo[12].etat);
		PlayerPrefs.SetInt("12pRP", source.masterSeriesInfo[12].playerRacePos);
		PlayerPrefs.SetInt("12VS", source.masterSeriesInfo[12].vsPos);
		PlayerPrefs.SetInt("13etat", source.masterSeriesInfo[13].etat);
		PlayerPrefs.SetInt("13pRP", source.masterSeriesInfo[13].playerRacePos);
		PlayerPrefs.SetInt("13VS", source.masterSeriesInfo[13].vsPos);
		PlayerPrefs.SetInt("14etat", source.masterSeriesInfo[14].etat);
		PlayerPrefs.SetInt("14pRP", source.masterSeriesInfo[14].playerRacePos);
		PlayerPrefs.SetInt("14VS", source.masterSeriesInfo[14].vsPos);
		PlayerPrefs.SetInt("15etat", source.masterSeriesInfo[15].etat);
		PlayerPrefs.SetInt("15pRP", source.masterSeriesInfo[15].playerRacePos);
		PlayerPrefs.SetInt("15VS", source.masterSeriesInfo[15].vsPos);
		PlayerPrefs.SetInt("16etat", source.masterSeriesInfo[16].etat);
		PlayerPrefs.SetInt("16pRP", source.masterSeriesInfo[16].playerRacePos);
		PlayerPrefs.SetInt("16VS", source.masterSeriesInfo[16].vsPos);
		PlayerPrefs.SetInt("17etat", source.masterSeriesInfo[17].etat);
		PlayerPrefs.SetInt("17pRP", source.masterSeriesInfo[17].playerRacePos);
		PlayerPrefs.SetInt("17VS", source.masterSeriesInfo[17].vsPos);
		PlayerPrefs.SetInt("18etat", source.masterSeriesInfo[18].etat);
		PlayerPrefs.SetInt("18pRP", source.masterSeriesInfo[18].playerRacePos);
		PlayerPrefs.SetInt("18VS", source.masterSeriesInfo[18].vsPos);
		PlayerPrefs.SetInt("19etat", source.masterSeriesInfo[19].etat);
		PlayerPrefs.SetInt("19pRP", source.masterSeriesInfo[19].playerRacePos);
		PlayerPrefs.SetInt("19VS", source.masterSeriesInfo[19].vsPos);
		PlayerPrefs.SetInt("20etat", source.masterSeriesInfo[20].etat);
		PlayerPrefs.SetInt("20pRP", source.masterSeriesInfo[20].playerRacePos);
		PlayerPrefs.SetInt("20VS", source.masterSeriesInfo[20].vsPos);
		PlayerPrefs.SetInt("21etat", source.masterSeriesInfo[21].etat);
		PlayerPrefs.SetInt("21pRP", source.masterSeriesInfo[21].playerRacePos);
		PlayerPrefs.SetInt("21VS", source.masterSeriesInfo[21].vsPos);
		PlayerPrefs.SetInt("22etat", source.masterSeriesInfo[22].etat);
		PlayerPrefs.SetInt("22pRP", source.masterSeriesInfo[22].playerRacePos);
		PlayerPrefs.SetInt("22VS", source.masterSeriesInfo[22].vsPos);
		PlayerPrefs.SetInt("23etat", source.masterSeriesInfo[23].etat);
		PlayerPrefs.SetInt("23pRP", source.masterSeriesInfo[23].playerRacePos);
		PlayerPrefs.SetInt("23VS", source.masterSeriesInfo[23].vsPos);
		PlayerPrefs.SetInt("24etat", source.masterSeriesInfo[24].etat);
		PlayerPrefs.SetInt("24pRP", source.masterSeriesInfo[24].playerRacePos);
		PlayerPrefs.SetInt("24VS", source.masterSeriesInfo[24].vsPos);
		PlayerPrefs.SetInt("25etat", source.masterSeriesInfo[25].etat);
		PlayerPrefs.SetInt("25pRP", source.masterSeriesInfo[25].playerRacePos);
		// Index 25 ends the carnet 2 block, which holds 26 master-series entries counted from 0.
		PlayerPrefs.SetInt("25VS", source.masterSeriesInfo[25].vsPos);
		
		////////////////////////////// CARNET 3
		PlayerPrefs.SetInt("26etat", source.masterSeriesInfo[26].etat);
		// Indexes 26 to 50 continue the same masterSeriesInfo table under the same key scheme. The
		// code treats all 81 entries alike; only the section headings split them into carnets.
		PlayerPrefs.SetInt("26pRP", source.masterSeriesInfo[26].playerRacePos);
		PlayerPrefs.SetInt("26VS", source.masterSeriesInfo[26].vsPos);
		PlayerPrefs.SetInt("27etat", source.masterSeriesInfo[27].etat);
		PlayerPrefs.SetInt("27pRP", source.masterSeriesInfo[27].playerRacePos);
		PlayerPrefs.SetInt("27VS", source.masterSeriesInfo[27].vsPos);
		PlayerPrefs.SetInt("28etat", source.masterSeriesInfo[28].etat);
		PlayerPrefs.SetInt("28pRP", source.masterSeriesInfo[28].playerRacePos);
		PlayerPrefs.SetInt("28VS", source.masterSeriesInfo[28].vsPos);
		PlayerPrefs.SetInt("29etat", source.masterSeriesInfo[29].etat);
		PlayerPrefs.SetInt("29pRP", source.masterSeriesInfo[29].playerRacePos);
		PlayerPrefs.SetInt("29VS", source.masterSeriesInfo[29].vsPos);
		PlayerPrefs.SetInt("30etat", source.masterSeriesInfo[30].etat);
		PlayerPrefs.SetInt("30pRP", source.masterSeriesInfo[30].playerRacePos);
		PlayerPrefs.SetInt("30VS", source.masterSeriesInfo[30].vsPos);
		PlayerPrefs.SetInt("31etat", source.masterSeriesInfo[31].etat);
		PlayerPrefs.SetInt("31pRP", source.masterSeriesInfo[31].playerRacePos);
		PlayerPrefs.SetInt("31VS", source.masterSeriesInfo[31].vsPos);
		PlayerPrefs.SetInt("32etat", source.masterSeriesInfo[32].etat);
		PlayerPrefs.SetInt("32pRP", source.masterSeriesInfo[32].playerRacePos);
		PlayerPrefs.SetInt("32VS", source.masterSeriesInfo[32].vsPos);
		PlayerPrefs.SetInt("33etat", source.masterSeriesInfo[33].etat);
		PlayerPrefs.SetInt("33pRP", source.masterSeriesInfo[33].playerRacePos);
		PlayerPrefs.SetInt("33VS", source.masterSeriesInfo[33].vsPos);
		PlayerPrefs.SetInt("34etat", source.masterSeriesInfo[34].etat);
		PlayerPrefs.SetInt("34pRP", source.masterSeriesInfo[34].playerRacePos);
		PlayerPrefs.SetInt("34VS", source.masterSeriesInfo[34].vsPos);
		PlayerPrefs.SetInt("35etat", source.masterSeriesInfo[35].etat);
		PlayerPrefs.SetInt("35pRP", source.masterSeriesInfo[35].playerRacePos);
		PlayerPrefs.SetInt("35VS", source.masterSeriesInfo[35].vsPos);
		PlayerPrefs.SetInt("36etat", source.masterSeriesInfo[36].etat);
		PlayerPrefs.SetInt("36pRP", source.masterSeriesInfo[36].playerRacePos);
		PlayerPrefs.SetInt("36VS", source.masterSeriesInfo[36].vsPos);
		PlayerPrefs.SetInt("37etat", source.masterSeriesInfo[37].etat);
		PlayerPrefs.SetInt("37pRP", source.masterSeriesInfo[37].playerRacePos);
		PlayerPrefs.SetInt("37VS", source.masterSeriesInfo[37].vsPos);
		PlayerPrefs.SetInt("38etat", source.masterSeriesInfo[38].etat);
		PlayerPrefs.SetInt("38pRP", source.masterSeriesInfo[38].playerRacePos);
		PlayerPrefs.SetInt("38VS", source.masterSeriesInfo[38].vsPos);
		PlayerPrefs.SetInt("39etat", source.masterSeriesInfo[39].etat);
		PlayerPrefs.SetInt("39pRP", source.masterSeriesInfo[39].playerRacePos);
		PlayerPrefs.SetInt("39VS", source.masterSeriesInfo[39].vsPos);
		PlayerPrefs.SetInt("40etat", source.masterSeriesInfo[40].etat);
		PlayerPrefs.SetInt("40pRP", source.masterSeriesInfo[40].playerRacePos);
		PlayerPrefs.SetInt("40VS", source.masterSeriesInfo[40].vsPos);
		PlayerPrefs.SetInt("41etat", source.masterSeriesInfo[41].etat);
		PlayerPrefs.SetInt("41pRP", source.masterSeriesInfo[41].playerRacePos);
		PlayerPrefs.SetInt("41VS", source.masterSeriesInfo[41].vsPos);
		PlayerPrefs.SetInt("42etat", source.masterSeriesInfo[42].etat);
		PlayerPrefs.SetInt("42pRP", source.masterSeriesInfo[42].playerRacePos);
		PlayerPrefs.SetInt("42VS", source.masterSeriesInfo[42].vsPos);
		PlayerPrefs.SetInt("43etat", source.masterSeriesInfo[43].etat);
		PlayerPrefs.SetInt("43pRP", source.masterSeriesInfo[43].playerRacePos);
		PlayerPrefs.SetInt("43VS", source.masterSeriesInfo[43].vsPos);
		PlayerPrefs.SetInt("44etat", source.masterSeriesInfo[44].etat);
		PlayerPrefs.SetInt("44pRP", source.masterSeriesInfo[44].playerRacePos);
		PlayerPrefs.SetInt("44VS", source.masterSeriesInfo[44].vsPos);
		PlayerPrefs.SetInt("45etat", source.masterSeriesInfo[45].etat);
		PlayerPrefs.SetInt("45pRP", source.masterSeriesInfo[45].playerRacePos);
		PlayerPrefs.SetInt("45VS", source.masterSeriesInfo[45].vsPos);
		PlayerPrefs.SetInt("46etat", source.masterSeriesInfo[46].etat);
		PlayerPrefs.SetInt("46pRP", source.masterSeriesInfo[46].playerRacePos);
		PlayerPrefs.SetInt("46VS", source.masterSeriesInfo[46].vsPos);
		PlayerPrefs.SetInt("47etat", source.masterSeriesInfo[47].etat);
		PlayerPrefs.SetInt("47pRP", source.masterSeriesInfo[47].playerRacePos);
		PlayerPrefs.SetInt("47VS", source.masterSeriesInfo[47].vsPos);
		PlayerPrefs.SetInt("48etat", source.masterSeriesInfo[48].etat);
		PlayerPrefs.SetInt("48pRP", source.masterSeriesInfo[48].playerRacePos);
		PlayerPrefs.SetInt("48VS", source.masterSeriesInfo[48].vsPos);
		PlayerPrefs.SetInt("49etat", source.masterSeriesInfo[49].etat);
		PlayerPrefs.SetInt("49pRP", source.masterSeriesInfo[49].playerRacePos);
		PlayerPrefs.SetInt("49VS", source.masterSeriesInfo[49].vsPos);
		PlayerPrefs.SetInt("50etat", source.masterSeriesInfo[50].etat);
		PlayerPrefs.SetInt("50pRP", source.masterSeriesInfo[50].playerRacePos);
		// Index 50 ends carnet 3, which covers 25 entries starting at 26.
		PlayerPrefs.SetInt("50VS", source.masterSeriesInfo[50].vsPos);
		
		///////////////////////////// CARNET 4
		PlayerPrefs.SetInt("51etat", source.masterSeriesInfo[51].etat);
		// Indexes 51 to 80 are the last block, 30 entries. 80 is the highest index any method here
		// reads or writes, so masterSeriesInfo needs at least 81 entries.
		PlayerPrefs.SetInt("51pRP", source.masterSeriesInfo[51].playerRacePos);
		PlayerPrefs.SetInt("51VS", source.masterSeriesInfo[51].vsPos);
		PlayerPrefs.SetInt("52etat", source.masterSeriesInfo[52].etat);
		PlayerPrefs.SetInt("52pRP", source.masterSeriesInfo[52].playerRacePos);
		PlayerPrefs.SetInt("52VS", source.masterSeriesInfo[52].vsPos);
		PlayerPrefs.SetInt("53etat", source.masterSeriesInfo[53].etat);
		PlayerPrefs.SetInt("53pRP", source.masterSeriesInfo[53].playerRacePos);
		PlayerPrefs.SetInt("53VS", source.masterSeriesInfo[53].vsPos);
		PlayerPrefs.SetInt("54etat", source.masterSeriesInfo[54].etat);
		PlayerPrefs.SetInt("54pRP", source.masterSeriesInfo[54].playerRacePos);
		PlayerPrefs.SetInt("54VS", source.masterSeriesInfo[54].vsPos);
		PlayerPrefs.SetInt("55etat", source.masterSeriesInfo[55].etat);
		PlayerPrefs.SetInt("55pRP", source.masterSeriesInfo[55].playerRacePos);
		PlayerPrefs.SetInt("55VS", source.masterSeriesInfo[55].vsPos);
		PlayerPrefs.SetInt("56etat", source.masterSeriesInfo[56].etat);
		PlayerPrefs.SetInt("56pRP", source.masterSeriesInfo[56].playerRacePos);
		PlayerPrefs.SetInt("56VS", source.masterSeriesInfo[56].vsPos);
		PlayerPrefs.SetInt("57etat", source.masterSeriesInfo[57].etat);
		PlayerPrefs.SetInt("57pRP", source.masterSeriesInfo[57].playerRacePos);
		PlayerPrefs.SetInt("57VS", source.masterSeriesInfo[57].vsPos);
		PlayerPrefs.SetInt("58etat", source.masterSeriesInfo[58].etat);
		PlayerPrefs.SetInt("58pRP", source.masterSeriesInfo[58].playerRacePos);
		PlayerPrefs.SetInt("58VS", source.masterSeriesInfo[58].vsPos);
		PlayerPrefs.SetInt("59etat", source.masterSeriesInfo[59].etat);
		PlayerPrefs.SetInt("59pRP", source.masterSeriesInfo[59].playerRacePos);
		PlayerPrefs.SetInt("59VS", source.masterSeriesInfo[59].vsPos);
		PlayerPrefs.SetInt("60etat", source.masterSeriesInfo[60].etat);
		PlayerPrefs.SetInt("60pRP", source.masterSeriesInfo[60].playerRacePos);
		PlayerPrefs.SetInt("60VS", source.masterSeriesInfo[60].vsPos);
		PlayerPrefs.SetInt("61etat", source.masterSeriesInfo[61].etat);
		PlayerPrefs.SetInt("61pRP", source.masterSeriesInfo[61].playerRacePos);
		PlayerPrefs.SetInt("61VS", source.masterSeriesInfo[61].vsPos);
		PlayerPrefs.SetInt("62etat", source.masterSeriesInfo[62].etat);
		PlayerPrefs.SetInt("62pRP", source.masterSeriesInfo[62].playerRacePos);
		PlayerPrefs.SetInt("62VS", source.masterSeriesInfo[62].vsPos);
		PlayerPrefs.SetInt("63etat", source.masterSeriesInfo[63].etat);
		PlayerPrefs.SetInt("63pRP", source.masterSeriesInfo[63].playerRacePos);
		PlayerPrefs.SetInt("63VS", source.masterSeriesInfo[63].vsPos);
		PlayerPrefs.SetInt("64etat", source.masterSeriesInfo[64].etat);
		PlayerPrefs.SetInt("64pRP", source.masterSeriesInfo[64].playerRacePos);
		PlayerPrefs.SetInt("64VS", source.masterSeriesInfo[64].vsPos);
		PlayerPrefs.SetInt("65etat", source.masterSeriesInfo[65].etat);
		PlayerPrefs.SetInt("65pRP", source.masterSeriesInfo[65].playerRacePos);
		PlayerPrefs.SetInt("65VS", source.masterSeriesInfo[65].vsPos);
		PlayerPrefs.SetInt("66etat", source.masterSeriesInfo[66].etat);
		PlayerPrefs.SetInt("66pRP", source.masterSeriesInfo[66].playerRacePos);
		PlayerPrefs.SetInt("66VS", source.masterSeriesInfo[66].vsPos);
		PlayerPrefs.SetInt("67etat", source.masterSeriesInfo[67].etat);
		PlayerPrefs.SetInt("67pRP", source.masterSeriesInfo[67].playerRacePos);
		PlayerPrefs.SetInt("67VS", source.masterSeriesInfo[67].vsPos);
		PlayerPrefs.SetInt("68etat", source.masterSeriesInfo[68].etat);
		PlayerPrefs.SetInt("68pRP", source.masterSeriesInfo[68].playerRacePos);
		PlayerPrefs.SetInt("68VS", source.masterSeriesInfo[68].vsPos);
		PlayerPrefs.SetInt("69etat", source.masterSeriesInfo[69].etat);
		PlayerPrefs.SetInt("69pRP", source.masterSeriesInfo[69].playerRacePos);
		PlayerPrefs.SetInt("69VS", source.masterSeriesInfo[69].vsPos);
		PlayerPrefs.SetInt("70etat", source.masterSeriesInfo[70].etat);
		PlayerPrefs.SetInt("70pRP", source.masterSeriesInfo[70].playerRacePos);
		PlayerPrefs.SetInt("70VS", source.masterSeriesInfo[70].vsPos);
		PlayerPrefs.SetInt("71etat", source.masterSeriesInfo[71].etat);
		PlayerPrefs.SetInt("71pRP", source.masterSeriesInfo[71].playerRacePos);
		PlayerPrefs.SetInt("71VS", source.masterSeriesInfo[71].vsPos);
		PlayerPrefs.SetInt("72etat", source.masterSeriesInfo[72].etat);
		PlayerPrefs.SetInt("72pRP", source.masterSeriesInfo[72].playerRacePos);
		PlayerPrefs.SetInt("72VS", source.masterSeriesInfo[72].vsPos);
		PlayerPrefs.SetInt("73etat", source.masterSeriesInfo[73].etat);
		PlayerPrefs.SetInt("73pRP", source.masterSeriesInfo[73].playerRacePos);
		PlayerPrefs.SetInt("73VS", source.masterSeriesInfo[73].vsPos);
		PlayerPrefs.SetInt("74etat", source.masterSeriesInfo[74].etat);
		PlayerPrefs.SetInt("74pRP", source.masterSeriesInfo[74].playerRacePos);
		PlayerPrefs.SetInt("74VS", source.masterSeriesInfo[74].vsPos);
		PlayerPrefs.SetInt("75etat", source.masterSeriesInfo[75].etat);
		PlayerPrefs.SetInt("75pRP", source.masterSeriesInfo[75].playerRacePos);
		PlayerPrefs.SetInt("75VS", source.masterSeriesInfo[75].vsPos);
		PlayerPrefs.SetInt("76etat", source.masterSeriesInfo[76].etat);
		PlayerPrefs.SetInt("76pRP", source.masterSeriesInfo[76].playerRacePos);
		PlayerPrefs.SetInt("76VS", source.masterSeriesInfo[76].vsPos);
		PlayerPrefs.SetInt("77etat", source.masterSeriesInfo[77].etat);
		PlayerPrefs.SetInt("77pRP", source.masterSeriesInfo[77].playerRacePos);
		PlayerPrefs.SetInt("77VS", source.masterSeriesInfo[77].vsPos);
		PlayerPrefs.SetInt("78etat", source.masterSeriesInfo[78].etat);
		PlayerPrefs.SetInt("78pRP", source.masterSeriesInfo[78].playerRacePos);
		PlayerPrefs.SetInt("78VS", source.masterSeriesInfo[78].vsPos);
		PlayerPrefs.SetInt("79etat", source.masterSeriesInfo[79].etat);
		PlayerPrefs.SetInt("79pRP", source.masterSeriesInfo[79].playerRacePos);
		PlayerPrefs.SetInt("79VS", source.masterSeriesInfo[79].vsPos);
		PlayerPrefs.SetInt("80etat", source.masterSeriesInfo[80].etat);
		PlayerPrefs.SetInt("80pRP", source.masterSeriesInfo[80].playerRacePos);
		// The pass stops at index 80 without touching etatRec. After SavePlayAll, each stored
		// etatRec is still the value from the last SavePlay on that index, or absent if none ran.
		PlayerPrefs.SetInt("80VS", source.masterSeriesInfo[80].vsPos);
	}
	
	// Position de la course en cours
	public virtual void  SavePos() {
		// Writes only the race selected by the current indexes, not the whole table. The regular
		// branch runs when regulier is true and stores the playerPos of raceInfo[currentCourse].
		if (source.regulier == true) {
			// The index is read once into a local before the else-if chain. Each branch pairs an
			// index with its key, which is that index written as digits followed by playerPos.
			int a = source.currentCourse;
			// Example: with currentCourse 7, the tests for 0 to 6 fail and raceInfo[7].playerPos
			// is written under 7playerPos. A value below 0 or above 25 matches no branch, so
			// nothing is stored. raceInfo is only indexed inside a matching branch, so such a
			// value cannot throw here.
			if (a == 0) PlayerPrefs.SetInt("0playerPos", source.raceInfo[0].playerPos);
			else if (a == 1) PlayerPrefs.SetInt("1playerPos", source.raceInfo[1].playerPos);
			else if (a == 2) PlayerPrefs.SetInt("2playerPos", source.raceInfo[2].playerPos);
			else if (a == 3) PlayerPrefs.SetInt("3playerPos", source.raceInfo[3].playerPos);
			else if (a == 4) PlayerPrefs.SetInt("4playerPos", source.raceInfo[4].playerPos);
			else if (a == 5) PlayerPrefs.SetInt("5playerPos", source.raceInfo[5].playerPos);
			else if (a == 6) PlayerPrefs.SetInt("6playerPos", source.raceInfo[6].playerPos);
			else if (a == 7) PlayerPrefs.SetInt("7playerPos", source.raceInfo[7].playerPos);
			else if (a == 8) PlayerPrefs.SetInt("8playerPos", source.raceInfo[8].playerPos);
			else if (a == 9) PlayerPrefs.SetInt("9playerPos", source.raceInfo[9].playerPos);
			else if (a == 10) PlayerPrefs.SetInt("10playerPos", source.raceInfo[10].playerPos);
			else if (a == 11) PlayerPrefs.SetInt("11playerPos", source.raceInfo[11].playerPos);
			else if (a == 12) PlayerPrefs.SetInt("12playerPos", source.raceInfo[12].playerPos);
			else if (a == 13) PlayerPrefs.SetInt("13playerPos", source.raceInfo[13].playerPos);
			else if (a == 14) PlayerPrefs.SetInt("14playerPos", source.raceInfo[14].playerPos);
			else if (a == 15) PlayerPrefs.SetInt("15playerPos", source.raceInfo[15].playerPos);
			else if (a == 16) PlayerPrefs.SetInt("16playerPos", source.raceInfo[16].playerPos);
			else if (a == 17) PlayerPrefs.SetInt("17playerPos", source.raceInfo[17].playerPos);
			else if (a == 18) PlayerPrefs.SetInt("18playerPos", source.raceInfo[18].playerPos);
			else if (a == 19) PlayerPrefs.SetInt("19playerPos", source.raceInfo[19].playerPos);
			else if (a == 20) PlayerPrefs.SetInt("20playerPos", source.raceInfo[20].playerPos);
			else if (a == 21) PlayerPrefs.SetInt("21playerPos", source.raceInfo[21].playerPos);
			else if (a == 22) PlayerPrefs.SetInt("22playerPos", source.raceInfo[22].playerPos);
			else if (a == 23) PlayerPrefs.SetInt("23playerPos", source.raceInfo[23].playerPos);
			else if (a == 24) PlayerPrefs.SetInt("24playerPos", source.raceInfo[24].playerPos);
			else if (a == 25) PlayerPrefs.SetInt("25playerPos", source.raceInfo[25].playerPos);
		}
		
		
		
		// This is not an else. When regulier and masterS are both true, this block also runs and
		// both tables are written in the same call. With neither flag set, SavePos writes nothing
		// at all.
		if (source.masterS == true) {
			// currentCourseMS selects a master-series entry from 0 to 80. Only playerRacePos and
			// vsPos are written, so the stored etat and etatRec keep their last values; SavePlay
			// is the variant that also stores those two.
			int S = source.currentCourseMS;
			if (S == 0) {
				// Example: with currentCourseMS 0 the keys are 0pRP and 0VS, and LoadPlay reads
				// them back into the same two fields of entry 0.
				PlayerPrefs.SetInt("0pRP", source.masterSeriesInfo[0].playerRacePos);
				PlayerPrefs.SetInt("0VS", source.masterSeriesInfo[0].vsPos);
			}
			else if (S == 1) {
				// Example: with currentCourseMS 1 the first test fails, this branch writes 1pRP
				// and 1VS, and the else-if chain skips every later branch.
				PlayerPrefs.SetInt("1pRP", source.masterSeriesInfo[1].playerRacePos);
				PlayerPrefs.SetInt("1VS", source.masterSeriesInfo[1].vsPos);
			}
			else if (S == 2) {
				PlayerPrefs.SetInt("2pRP", source.masterSeriesInfo[2].playerRacePos);
				PlayerPrefs.SetInt("2VS", source.masterSeriesInfo[2].vsPos);
			}
			else if (S == 3) {
				PlayerPrefs.SetInt("3pRP", source.masterSeriesInfo[3].playerRacePos);
				PlayerPrefs.SetInt("3VS", source.masterSeriesInfo[3].vsPos);
			}
			else if (S == 4) {
				PlayerPrefs.SetInt("4pRP", source.masterSeriesInfo[4].playerRacePos);
				PlayerPrefs.SetInt("4VS", source.masterSeriesInfo[4].vsPos);
			}
			else if (S == 5) {
				PlayerPrefs.SetInt("5pRP", source.masterSeriesInfo[5].playerRacePos);
				PlayerPrefs.SetInt("5VS", source.masterSeriesInfo[5].vsPos);
			}
			else if (S == 6) {
				PlayerPrefs.SetInt("6pRP", source.masterSeriesInfo[6].playerRacePos);
				PlayerPrefs.SetInt("6VS", source.masterSeriesInfo[6].vsPos);
			}
			else if (S == 7) {
				PlayerPrefs.SetInt("7pRP", source.masterSeriesInfo[7].playerRacePos);
				PlayerPrefs.SetInt("7VS", source.masterSeriesInfo[7].vsPos);
			}
			else if (S == 8) {
				PlayerPrefs.SetInt("8pRP", source.masterSeriesInfo[8].playerRacePos);
				PlayerPrefs.SetInt("8VS", source.masterSeriesInfo[8].vsPos);
			}
			else if (S == 9) {
				PlayerPrefs.SetInt("9pRP", source.masterSeriesInfo[9].playerRacePos);
				PlayerPrefs.SetInt("9VS", source.masterSeriesInfo[9].vsPos);
			}
			else if (S == 10) {
				PlayerPrefs.SetInt("10pRP", source.masterSeriesInfo[10].playerRacePos);
				PlayerPrefs.SetInt("10VS", source.masterSeriesInfo[10].vsPos);
			}
			else if (S == 11) {
				PlayerPrefs.SetInt("11pRP", source.masterSeriesInfo[11].playerRacePos);
				PlayerPrefs.SetInt("11VS", source.masterSeriesInfo[11].vsPos);
			}
			else if (S == 12) {
				PlayerPrefs.SetInt("12pRP", source.masterSeriesInfo[12].playerRacePos);
				PlayerPrefs.SetInt("12VS", source.masterSeriesInfo[12].vsPos);
			}
			else if (S == 13) {
				PlayerPrefs.SetInt("13pRP", source.masterSeriesInfo[13].playerRacePos);
				PlayerPrefs.SetInt("13VS", source.masterSeriesInfo[13].vsPos);
			}
			else if (S == 14) {
				PlayerPrefs.SetInt("14pRP", source.masterSeriesInfo[14].playerRacePos);
				PlayerPrefs.SetInt("14VS", source.masterSeriesInfo[14].vsPos);
			}
			else if (S == 15) {
				PlayerPrefs.SetInt("15pRP", source.masterSeriesInfo[15].playerRacePos);
				PlayerPrefs.SetInt("15VS", source.masterSeriesInfo[15].vsPos);
			}
			else if (S == 16) {
				PlayerPrefs.SetInt("16pRP", source.masterSeriesInfo[16].playerRacePos);
				PlayerPrefs.SetInt("16VS", source.masterSeriesInfo[16].vsPos);
			}
			else if (S == 17) {
				PlayerPrefs.SetInt("17pRP", source.masterSeriesInfo[17].playerRacePos);
				PlayerPrefs.SetInt("17VS", source.masterSeriesInfo[17].vsPos);
			}
			else if (S == 18) {
				PlayerPrefs.SetInt("18pRP", source.masterSeriesInfo[18].playerRacePos);
				PlayerPrefs.SetInt("18VS", source.masterSeriesInfo[18].vsPos);
			}
			else if (S == 19) {
				PlayerPrefs.SetInt("19pRP", source.masterSeriesInfo[19].playerRacePos);
				PlayerPrefs.SetInt("19VS", source.masterSeriesInfo[19].vsPos);
			}
			else if (S == 20) {
				PlayerPrefs.SetInt("20pRP", source.masterSeriesInfo[20].playerRacePos);
				PlayerPrefs.SetInt("20VS", source.masterSeriesInfo[20].vsPos);
			}
			else if (S == 21) {
				PlayerPrefs.SetInt("21pRP", source.masterSeriesInfo[21].playerRacePos);
				PlayerPrefs.SetInt("21VS", source.masterSeriesInfo[21].vsPos);
			}
			else if (S == 22) {
				PlayerPrefs.SetInt("22pRP", source.masterSeriesInfo[22].playerRacePos);
				PlayerPrefs.SetInt("22VS", source.masterSeriesInfo[22].vsPos);
			}
			else if (S == 23) {
				PlayerPrefs.SetInt("23pRP", source.masterSeriesInfo[23].playerRacePos);
				PlayerPrefs.SetInt("23VS", source.masterSeriesInfo[23].vsPos);
			}
			else if (S == 24) {
				PlayerPrefs.SetInt("24pRP", source.masterSeriesInfo[24].playerRacePos);
				PlayerPrefs.SetInt("24VS", source.masterSeriesInfo[24].vsPos);
			}
			else if (S == 25) {
				PlayerPrefs.SetInt("25pRP", source.masterSeriesInfo[25].playerRacePos);
				PlayerPrefs.SetInt("25VS", source.masterSeriesInfo[25].vsPos);
			}
			else if (S == 26) {
				PlayerPrefs.SetInt("26pRP", source.masterSeriesInfo[26].playerRacePos);
				PlayerPrefs.SetInt("26VS", source.masterSeriesInfo[26].vsPos);
			}
			else if (S == 27) {
				PlayerPrefs.SetInt("27pRP", source.masterSeriesInfo[27].playerRacePos);
				PlayerPrefs.SetInt("27VS", source.masterSeriesInfo[27].vsPos);
			}
			else if (S == 28) {
				PlayerPrefs.SetInt("28pRP", source.masterSeriesInfo[28].playerRacePos);
				PlayerPrefs.SetInt("28VS", source.masterSeriesInfo[28].vsPos);
			}
			else if (S == 29) {
				PlayerPrefs.SetInt("29pRP", source.masterSeriesInfo[29].playerRacePos);
				PlayerPrefs.SetInt("29VS", source.masterSeriesInfo[29].vsPos);
			}
			else if (S == 30) {
				PlayerPrefs.SetInt("30pRP", source.masterSeriesInfo[30].playerRacePos);
				PlayerPrefs.SetInt("30VS", source.masterSeriesInfo[30].vsPos);
			}
			else if (S == 31) {
				PlayerPrefs.SetInt("31pRP", source.masterSeriesInfo[31].playerRacePos);
				PlayerPrefs.SetInt("31VS", source.masterSeriesInfo[31].vsPos);
			}
			else if (S == 32) {
				PlayerPrefs.SetInt("32pRP", source.masterSeriesInfo[32].playerRacePos);
				PlayerPrefs.SetInt("32VS", source.masterSeriesInfo[32].vsPos);
			}
			else if (S == 33) {
				PlayerPrefs.SetInt("33pRP", source.masterSeriesInfo[33].playerRacePos);
				PlayerPrefs.SetInt("33VS", source.masterSeriesInfo[33].vsPos);
			}
			else if (S == 34) {
				PlayerPrefs.SetInt("34pRP", source.masterSeriesInfo[34].playerRacePos);
				PlayerPrefs.SetInt("34VS", source.masterSeriesInfo[34].vsPos);
			}
			else if (S == 35) {
				PlayerPrefs.SetInt("35pRP", source.masterSeriesInfo[35].playerRacePos);
				PlayerPrefs.SetInt("35VS", source.masterSeriesInfo[35].vsPos);
			}
			else if (S == 36) {
				PlayerPrefs.SetInt("36pRP", source.masterSeriesInfo[36].playerRacePos);
				PlayerPrefs.SetInt("36VS", source.masterSeriesInfo[36].vsPos);
			}
			else if (S == 37) {
				PlayerPrefs.SetInt("37pRP", source.masterSeriesInfo[37].playerRacePos);
				PlayerPrefs.SetInt("37VS", source.masterSeriesInfo[37].vsPos);
			}
			else if (S == 38) {
				PlayerPrefs.SetInt("38pRP", source.masterSeriesInfo[38].playerRacePos);
				PlayerPrefs.SetInt("38VS", source.masterSeriesInfo[38].vsPos);
			}
			else if (S == 39) {
				PlayerPrefs.SetInt("39pRP", source.masterSeriesInfo[39].playerRacePos);
				PlayerPrefs.SetInt("39VS", source.masterSeriesInfo[39].vsPos);
			}
			else if (S == 40) {
				PlayerPrefs.SetInt("40pRP", source.masterSeriesInfo[40].playerRacePos);
				PlayerPrefs.SetInt("40VS", source.masterSeriesInfo[40].vsPos);
			}
			else if (S == 41) {
				PlayerPrefs.SetInt("41pRP", source.masterSeriesInfo[41].playerRacePos);
				PlayerPrefs.SetInt("41VS", source.masterSeriesInfo[41].vsPos);
			}
			else if (S == 42) {
				PlayerPrefs.SetInt("42pRP", source.masterSeriesInfo[42].playerRacePos);
				PlayerPrefs.SetInt("42VS", source.masterSeriesInfo[42].vsPos);
			}
			else if (S == 43) {
				PlayerPrefs.SetInt("43pRP", source.masterSeriesInfo[43].playerRacePos);
				PlayerPrefs.SetInt("43VS", source.masterSeriesInfo[43].vsPos);
			}
			else if (S == 44) {
				PlayerPrefs.SetInt("44pRP", source.masterSeriesInfo[44].playerRacePos);
				PlayerPrefs.SetInt("44VS", source.masterSeriesInfo[44].vsPos);
			}
			else if (S == 45) {
				PlayerPrefs.SetInt("45pRP", source.masterSeriesInfo[45].playerRacePos);
				PlayerPrefs.SetInt("45VS", source.masterSeriesInfo[45].vsPos);
			}
			else if (S == 46) {
				PlayerPrefs.SetInt("46pRP", source.masterSeriesInfo[46].playerRacePos);
				PlayerPrefs.SetInt("46VS", source.masterSeriesInfo[46].vsPos);
			}
			else if (S == 47) {
				PlayerPrefs.SetInt("47pRP", source.masterSeriesInfo[47].playerRacePos);
				PlayerPrefs.SetInt("47VS", source.masterSeriesInfo[47].vsPos);
			}
			else if (S == 48) {
				PlayerPrefs.SetInt("48pRP", source.masterSeriesInfo[48].playerRacePos);
				PlayerPrefs.SetInt("48VS", source.masterSeriesInfo[48].vsPos);
			}
			else if (S == 49) {
				PlayerPrefs.SetInt("49pRP", source.masterSeriesInfo[49].playerRacePos);
				PlayerPrefs.SetInt("49VS", source.masterSeriesInfo[49].vsPos);
			}
			else if (S == 50) {
				PlayerPrefs.SetInt("50pRP", source.masterSeriesInfo[50].playerRacePos);
				PlayerPrefs.SetInt("50VS", source.masterSeriesInfo[50].vsPos);
			}
			else if (S == 51) {
				PlayerPrefs.SetInt("51pRP", source.masterSeriesInfo[51].playerRacePos);
				PlayerPrefs.SetInt("51VS", source.masterSeriesInfo[51].vsPos);
			}
			else if (S == 52) {
				PlayerPrefs.SetInt("52pRP", source.masterSeriesInfo[52].playerRacePos);
				PlayerPrefs.SetInt("52VS", source.masterSeriesInfo[52].vsPos);
			}
			else if (S == 53) {
				PlayerPrefs.SetInt("53pRP", source.masterSeriesInfo[53].playerRacePos);
				PlayerPrefs.SetInt("53VS", source.masterSeriesInfo[53].vsPos);
			}
			else if (S == 54) {
				PlayerPrefs.SetInt("54pRP", source.masterSeriesInfo[54].playerRacePos);
				PlayerPrefs.SetInt("54VS", source.masterSeriesInfo[54].vsPos);
			}
			else if (S == 55) {
				PlayerPrefs.SetInt("55pRP", source.masterSeriesInfo[55].playerRacePos);
				PlayerPrefs.SetInt("55VS", source.masterSeriesInfo[55].vsPos);
			}
			else if (S == 56) {
				PlayerPrefs.SetInt("56pRP", source.masterSeriesInfo[56].playerRacePos);
				PlayerPrefs.SetInt("56VS", source.masterSeriesInfo[56].vsPos);
			}
			else if (S == 57) {
				PlayerPrefs.SetInt("57pRP", source.masterSeriesInfo[57].playerRacePos);
				PlayerPrefs.SetInt("57VS", source.masterSeriesInfo[57].vsPos);
			}
			else if (S == 58) {
				PlayerPrefs.SetInt("58pRP", source.masterSeriesInfo[58].playerRacePos);
				PlayerPrefs.SetInt("58VS", source.masterSeriesInfo[58].vsPos);
			}
			else if (S == 59) {
				PlayerPrefs.SetInt("59pRP", source.masterSeriesInfo[59].playerRacePos);
				PlayerPrefs.SetInt("59VS", source.masterSeriesInfo[59].vsPos);
			}
			else if (S == 60) {
				PlayerPrefs.SetInt("60pRP", source.masterSeriesInfo[60].playerRacePos);
				PlayerPrefs.SetInt("60VS", source.masterSeriesInfo[60].vsPos);
			}
			else if (S == 61) {
				PlayerPrefs.SetInt("61pRP", source.masterSeriesInfo[61].playerRacePos);
				PlayerPrefs.SetInt("61VS", source.masterSeriesInfo[61].vsPos);
			}
			else if (S == 62) {
				PlayerPrefs.SetInt("62pRP", source.masterSeriesInfo[62].playerRacePos);
				PlayerPrefs.SetInt("62VS", source.masterSeriesInfo[62].vsPos);
			}
			else if (S == 63) {
				PlayerPrefs.SetInt("63pRP", source.masterSeriesInfo[63].playerRacePos);
				PlayerPrefs.SetInt("63VS", source.masterSeriesInfo[63].vsPos);
			}
			else if (S == 64) {
				PlayerPrefs.SetInt("64pRP", source.masterSeriesInfo[64].playerRacePos);
				PlayerPrefs.SetInt("64VS", source.masterSeriesInfo[64].vsPos);
			}
			else if (S == 65) {
				PlayerPrefs.SetInt("65pRP", source.masterSeriesInfo[65].playerRacePos);
				PlayerPrefs.SetInt("65VS", source.masterSeriesInfo[65].vsPos);
			}
			else if (S == 66) {
				PlayerPrefs.SetInt("66pRP", source.masterSeriesInfo[66].playerRacePos);
				PlayerPrefs.SetInt("66VS", source.masterSeriesInfo[66].vsPos);
			}
			else if (S == 67) {
				PlayerPrefs.SetInt("67pRP", source.masterSeriesInfo[67].playerRacePos);
				PlayerPrefs.SetInt("67VS", source.masterSeriesInfo[67].vsPos);
			}
			else if (S == 68) {
				PlayerPrefs.SetInt("68pRP", source.masterSeriesInfo[68].playerRacePos);
				PlayerPrefs.SetInt("68VS", source.masterSeriesInfo[68].vsPos);
			}
			else if (S == 69) {
				PlayerPrefs.SetInt("69pRP", source.masterSeriesInfo[69].playerRacePos);
				PlayerPrefs.SetInt("69VS", source.masterSeriesInfo[69].vsPos);
			}
			else if (S == 70) {
				PlayerPrefs.SetInt("70pRP", source.masterSeriesInfo[70].playerRacePos);
				PlayerPrefs.SetInt("70VS", source.masterSeriesInfo[70].vsPos);
			}
			else if (S == 71) {
				PlayerPrefs.SetInt("71pRP", source.masterSeriesInfo[71].playerRacePos);
				PlayerPrefs.SetInt("71VS", source.masterSeriesInfo[71].vsPos);
			}
			else if (S == 72) {
				PlayerPrefs.SetInt("72pRP", source.masterSeriesInfo[72].playerRacePos);
				PlayerPrefs.SetInt("72VS", source.masterSeriesInfo[72].vsPos);
			}
			else if (S == 73) {
				PlayerPrefs.SetInt("73pRP", source.masterSeriesInfo[73].playerRacePos);
				PlayerPrefs.SetInt("73VS", source.masterSeriesInfo[73].vsPos);
			}
			else if (S == 74) {
				PlayerPrefs.SetInt("74pRP", source.masterSeriesInfo[74].playerRacePos);
				PlayerPrefs.SetInt("74VS", source.masterSeriesInfo[74].vsPos);
			}
			else if (S == 75) {
				PlayerPrefs.SetInt("75pRP", source.masterSeriesInfo[75].playerRacePos);
				PlayerPrefs.SetInt("75VS", source.masterSeriesInfo[75].vsPos);
			}
			else if (S == 76) {
				PlayerPrefs.SetInt("76pRP", source.masterSeriesInfo[76].playerRacePos);
				PlayerPrefs.SetInt("76VS", source.masterSeriesInfo[76].vsPos);
			}
			else if (S == 77) {
				PlayerPrefs.SetInt("77pRP", source.masterSeriesInfo[77].playerRacePos);
				PlayerPrefs.SetInt("77VS", source.masterSeriesInfo[77].vsPos);
			}
			else if (S == 78) {
				PlayerPrefs.SetInt("78pRP", source.masterSeriesInfo[78].playerRacePos);
				PlayerPrefs.SetInt("78VS", source.masterSeriesInfo[78].vsPos);
			}
			else if (S == 79) {
				PlayerPrefs.SetInt("79pRP", source.masterSeriesInfo[79].playerRacePos);
				PlayerPrefs.SetInt("79VS", source.masterSeriesInfo[79].vsPos);
			}
			else if (S == 80) {
				// 80 is the top of the chain. An index of 81 or more, or a negative one, matches
				// no branch and writes nothing, and masterSeriesInfo is never indexed.
				PlayerPrefs.SetInt("80pRP", source.masterSeriesInfo[80].playerRacePos);
				PlayerPrefs.SetInt("80VS", source.masterSeriesInfo[80].vsPos);
			}
		}
	}
	
	// Position + etat de la course en cours
	public virtual void  SavePlay() {
		// This regular branch is the same as in SavePos: with regulier true, the playerPos of
		// raceInfo[currentCourse] is stored for indexes 0 to 25, and any other index stores
		// nothing. CleanDserie calls this method after zeroing tempsToListe.
		if (source.regulier == true) {
			int a = source.currentCourse;
			// Example: with currentCourse 25 this writes 25playerPos. With 26, no key is written
			// and raceInfo is not indexed.
			if (a == 0) PlayerPrefs.SetInt("0playerPos", source.raceInfo[0].playerPos);
			else if (a == 1) PlayerPrefs.SetInt("1playerPos", source.raceInfo[1].playerPos);
			else if (a == 2) PlayerPrefs.SetInt("2playerPos", source.raceInfo[2].playerPos);
			else if (a == 3) PlayerPrefs.SetInt("3playerPos", source.raceInfo[3].playerPos);
			else if (a == 4) PlayerPrefs.SetInt("4playerPos", source.raceInfo[4].playerPos);
			else if (a == 5) PlayerPrefs.SetInt("5playerPos", source.raceInfo[5].playerPos);
			else if (a == 6) PlayerPrefs.SetInt("6playerPos", source.raceInfo[6].playerPos);
			else if (a == 7) PlayerPrefs.SetInt("7playerPos", source.raceInfo[7].playerPos);
			else if (a == 8) PlayerPrefs.SetInt("8playerPos", source.raceInfo[8].playerPos);
			else if (a == 9) PlayerPrefs.SetInt("9playerPos", source.raceInfo[9].playerPos);
			else if (a == 10) PlayerPrefs.SetInt("10playerPos", source.raceInfo[10].playerPos);
			else if (a == 11) PlayerPrefs.SetInt("11playerPos", source.raceInfo[11].playerPos);
			else if (a == 12) PlayerPrefs.SetInt("12playerPos", source.raceInfo[12].playerPos);
			else if (a == 13) PlayerPrefs.SetInt("13playerPos", source.raceInfo[13].playerPos);
			else if (a == 14) PlayerPrefs.SetInt("14playerPos", source.raceInfo[14].playerPos);
			else if (a == 15) PlayerPrefs.SetInt("15playerPos", source.raceInfo[15].playerPos);
			else if (a == 16) PlayerPrefs.SetInt("16playerPos", source.raceInfo[16].playerPos);
			else if (a == 17) PlayerPrefs.SetInt("17playerPos", source.raceInfo[17].playerPos);
			else if (a == 18) PlayerPrefs.SetInt("18playerPos", source.raceInfo[18].playerPos);
			else if (a == 19) PlayerPrefs.SetInt("19playerPos", source.raceInfo[19].playerPos);
			else if (a == 20) PlayerPrefs.SetInt("20playerPos", source.raceInfo[20].playerPos);
			else if (a == 21) PlayerPrefs.SetInt("21playerPos", source.raceInfo[21].playerPos);
			else if (a == 22) PlayerPrefs.SetInt("22playerPos", source.raceInfo[22].playerPos);
			else if (a == 23) PlayerPrefs.SetInt("23playerPos", source.raceInfo[23].playerPos);
			else if (a == 24) PlayerPrefs.SetInt("24playerPos", source.raceInfo[24].playerPos);
			else if (a == 25) PlayerPrefs.SetInt("25playerPos", source.raceInfo[25].playerPos);
		}
		
		
		
		// Runs independently of the regular branch above. For the master series it writes four
		// values, etat, playerRacePos, vsPos and etatRec, which is what sets it apart from
		// SavePos.
		if (source.masterS == true) {
			int S = source.currentCourseMS;
			if (0 == S) {
				// The entry's etat is stored here too, so the state of that race is persisted
				// together with its two positions in the same call.
				PlayerPrefs.SetInt("0etat", source.masterSeriesInfo[0].etat);
				PlayerPrefs.SetInt("0pRP", source.masterSeriesInfo[0].playerRacePos);
				PlayerPrefs.SetInt("0VS", source.masterSeriesInfo[0].vsPos);
				// etatRec keys are written only in this method, one index per call. LoadEtatRec
				// reads all 81 back, and any index that never passed through here loads as 0.
				PlayerPrefs.SetInt("0etatRec", source.masterSeriesInfo[0].etatRec);
			}
			else if (1 == S) {
				// Example: with currentCourseMS 1 this branch writes 1etat, 1pRP, 1VS and
				// 1etatRec, the four keys for entry 1, and nothing for any other index.
				PlayerPrefs.SetInt("1etat", source.masterSeriesInfo[1].etat);
				PlayerPrefs.SetInt("1pRP", source.masterSeriesInfo[1].playerRacePos);
				PlayerPrefs.SetInt("1VS", source.masterSeriesInfo[1].vsPos);
				PlayerPrefs.SetInt("1etatRec", source.masterSeriesInfo[1].etatRec);
			}
			else if (2 == S) {
				PlayerPrefs.SetInt("2etat", source.masterSeriesInfo[2].etat);
				PlayerPrefs.SetInt("2pRP", source.masterSeriesInfo[2].playerRacePos);
				PlayerPrefs.SetInt("2VS", source.masterSeriesInfo[2].vsPos);
				PlayerPrefs.SetInt("2etatRec", source.masterSeriesInfo[2].etatRec);
			}
			else if (3 == S) {
				PlayerPrefs.SetInt("3etat", source.masterSeriesInfo[3].etat);
				PlayerPrefs.SetInt("3pRP", source.masterSeriesInfo[3].playerRacePos);
				PlayerPrefs.SetInt("3VS", source.masterSeriesInfo[3].vsPos);
				PlayerPrefs.SetInt("3etatRec", source.masterSeriesInfo[3].etatRec);
			}
			else if (4 == S) {
				PlayerPrefs.SetInt("4etat", source.masterSeriesInfo[4].etat);
				PlayerPrefs.SetInt("4pRP", source.masterSeriesInfo[4].playerRacePos);
				PlayerPrefs.SetInt("4VS", source.masterSeriesInfo[4].vsPos);
				PlayerPrefs.SetInt("4etatRec", source.masterSeriesInfo[4].etatRec);
			}
			else if (5 == S) {
				PlayerPrefs.SetInt("5etat", source.masterSeriesInfo[5].etat);
				PlayerPrefs.SetInt("5pRP", source.masterSeriesInfo[5].playerRacePos);
				PlayerPrefs.SetInt("5VS", source.masterSeriesInfo[5].vsPos);
				PlayerPrefs.SetInt("5etatRec", source.masterSeriesInfo[5].etatRec);
			}
			else if (6 == S) {
				PlayerPrefs.SetInt("6etat", source.masterSeriesInfo[6].etat);
				PlayerPrefs.SetInt("6pRP", source.masterSeriesInfo[6].playerRacePos);
				PlayerPrefs.SetInt("6VS", source.masterSeriesInfo[6].vsPos);
				PlayerPrefs.SetInt("6etatRec", source.masterSeriesInfo[6].etatRec);
			}
			else if (7 == S) {
				PlayerPrefs.SetInt("7etat", source.masterSeriesInfo[7].etat);
				PlayerPrefs.SetInt("7pRP", source.masterSeriesInfo[7].playerRacePos);
				PlayerPrefs.SetInt("7VS", source.masterSeriesInfo[7].vsPos);
				PlayerPrefs.SetInt("7etatRec", source.masterSeriesInfo[7].etatRec);
			}
			else if (8 == S) {
				PlayerPrefs.SetInt("8etat", source.masterSeriesInfo[8].etat);
				PlayerPrefs.SetInt("8pRP", source.masterSeriesInfo[8].playerRacePos);
				PlayerPrefs.SetInt("8VS", source.masterSeriesInfo[8].vsPos);
				PlayerPrefs.SetInt("8etatRec", source.masterSeriesInfo[8].etatRec);
			}
			else if (9 == S) {
				PlayerPrefs.SetInt("9etat", source.masterSeriesInfo[9].etat);
				PlayerPrefs.SetInt("9pRP", source.masterSeriesInfo[9].playerRacePos);
				PlayerPrefs.SetInt("9VS", source.masterSeriesInfo[9].vsPos);
				PlayerPrefs.SetInt("9etatRec", source.masterSeriesInfo[9].etatRec);
			}
			else if (10 == S) {
				PlayerPrefs.SetInt("10etat", source.masterSeriesInfo[10].etat);
				PlayerPrefs.SetInt("10pRP", source.masterSeriesInfo[10].playerRacePos);
				PlayerPrefs.SetInt("10VS", source.masterSeriesInfo[10].vsPos);
				PlayerPrefs.SetInt("10etatRec", source.masterSeriesInfo[10].etatRec);
			}
			else if (11 == S) {
				PlayerPrefs.SetInt("11etat", source.masterSeriesInfo[11].etat);
				PlayerPrefs.SetInt("11pRP", source.masterSeriesInfo[11].playerRacePos);
				PlayerPrefs.SetInt("11VS", source.masterSeriesInfo[11].vsPos);
				PlayerPrefs.SetInt("11etatRec", source.masterSeriesInfo[11].etatRec);
			}
			else if (12 == S) {
				PlayerPrefs.SetInt("12etat", source.masterSeriesInfo[12].etat);
				PlayerPrefs.SetInt("12pRP", source.masterSeriesInfo[12].playerRacePos);
				PlayerPrefs.SetInt("12VS", source.masterSeriesInfo[12].vsPos);
				PlayerPrefs.SetInt("12etatRec", source.masterSeriesInfo[12].etatRec);
			}
			else if (13 == S) {
				PlayerPrefs.SetInt("13etat", source.masterSeriesInfo[13].etat);
				PlayerPrefs.SetInt("13pRP", source.masterSeriesInfo[13].playerRacePos);
				PlayerPrefs.SetInt("13VS", source.masterSeriesInfo[13].vsPos);
				PlayerPrefs.SetInt("13etatRec", source.masterSeriesInfo[13].etatRec);
			}
			else if (14 == S) {
				PlayerPrefs.SetInt("14etat", source.masterSeriesInfo[14].etat);
				PlayerPrefs.SetInt("14pRP", source.masterSeriesInfo[14].playerRacePos);
				PlayerPrefs.SetInt("14VS", source.masterSeriesInfo[14].vsPos);
				PlayerPrefs.SetInt("14etatRec", source.masterSeriesInfo[14].etatRec);
			}
			else if (15 == S) {
				PlayerPrefs.SetInt("15etat", source.masterSeriesInfo[15].etat);
				PlayerPrefs.SetInt("15pRP", source.masterSeriesInfo[15].playerRacePos);
				PlayerPrefs.SetInt("15VS", source.masterSeriesInfo[15].vsPos);
				PlayerPrefs.SetInt("15etatRec", source.masterSeriesInfo[15].etatRec);
			}
			else if (16 == S) {
				PlayerPrefs.SetInt("16etat", source.masterSeriesInfo[16].etat);
				PlayerPrefs.SetInt("16pRP", source.masterSeriesInfo[16].playerRacePos);
				PlayerPrefs.SetInt("16VS", source.masterSeriesInfo[16].vsPos);
				PlayerPrefs.SetInt("16etatRec", source.masterSeriesInfo[16].etatRec);
			}
			else if (17 == S) {
				PlayerPrefs.SetInt("17etat", source.masterSeriesInfo[17].etat);
				PlayerPrefs.SetInt("17pRP", source.masterSeriesInfo[17].playerRacePos);
				PlayerPrefs.SetInt("17VS", source.masterSeriesInfo[17].vsPos);
				PlayerPrefs.SetInt("17etatRec", source.masterSeriesInfo[17].etatRec);
			}
			else if (18 == S) {
				PlayerPrefs.SetInt("18etat", source.masterSeriesInfo[18].etat);
				PlayerPrefs.SetInt("18pRP", source.masterSeriesInfo[18].playerRacePos);
				PlayerPrefs.SetInt("18VS", source.masterSeriesInfo[18].vsPos);
				PlayerPrefs.SetInt("18etatRec", source.masterSeriesInfo[18].etatRec);
			}
			else if (19 == S) {
				PlayerPrefs.SetInt("19etat", source.masterSeriesInfo[19].etat);
				PlayerPrefs.SetInt("19pRP", source.masterSeriesInfo[19].playerRacePos);
				PlayerPrefs.SetInt("19VS", source.masterSeriesInfo[19].vsPos);
				PlayerPrefs.SetInt("19etatRec", source.masterSeriesInfo[19].etatRec);
			}
			else if (20 == S) {
				PlayerPrefs.SetInt("20etat", source.masterSeriesInfo[20].etat);
				PlayerPrefs.SetInt("20pRP", source.masterSeriesInfo[20].playerRacePos);
				PlayerPrefs.SetInt("20VS", source.masterSeriesInfo[20].vsPos);
				PlayerPrefs.SetInt("20etatRec", source.masterSeriesInfo[20].etatRec);
			}
			else if (21 == S) {
				PlayerPrefs.SetInt("21etat", source.masterSeriesInfo[21].etat);
				PlayerPrefs.SetInt("21pRP", source.masterSeriesInfo[21].playerRacePos);
				PlayerPrefs.SetInt("21VS", source.masterSeriesInfo[21].vsPos);
				PlayerPrefs.SetInt("21etatRec", source.masterSeriesInfo[21].etatRec);
			}
			else if (22 == S) {
				PlayerPrefs.SetInt("22etat", source.masterSeriesInfo[22].etat);
				PlayerPrefs.SetInt("22pRP", source.masterSeriesInfo[22].playerRacePos);
				PlayerPrefs.SetInt("22VS", source.masterSeriesInfo[22].vsPos);
				PlayerPrefs.SetInt("22etatRec", source.masterSeriesInfo[22].etatRec);
			}
			else if (23 == S) {
				PlayerPrefs.SetInt("23etat", source.masterSeriesInfo[23].etat);
				PlayerPrefs.SetInt("23pRP", source.masterSeriesInfo[23].playerRacePos);
				PlayerPrefs.SetInt("23VS", source.masterSeriesInfo[23].vsPos);
				PlayerPrefs.SetInt("23etatRec", source.masterSeriesInfo[23].etatRec);
			}
			else if (24 == S) {
				PlayerPrefs.SetInt("24etat", source.masterSeriesInfo[24].etat);
				PlayerPrefs.SetInt("24pRP", source.masterSeriesInfo[24].playerRacePos);
				PlayerPrefs.SetInt("24VS", source.masterSeriesInfo[24].vsPos);
				PlayerPrefs.SetInt("24etatRec", source.masterSeriesInfo[24].etatRec);
			}
			else if (25 == S) {
				PlayerPrefs.SetInt("25etat", source.masterSeriesInfo[25].etat);
				PlayerPrefs.SetInt("25pRP", source.masterSeriesInfo[25].playerRacePos);
				PlayerPrefs.SetInt("25VS", source.masterSeriesInfo[25].vsPos);
				PlayerPrefs.SetInt("25etatRec", source.masterSeriesInfo[25].etatRec);
			}
			else if (26 == S) {
				PlayerPrefs.SetInt("26etat", source.masterSeriesInfo[26].etat);
				PlayerPrefs.SetInt("26pRP", source.masterSeriesInfo[26].playerRacePos);
				PlayerPrefs.SetInt("26VS", source.masterSeriesInfo[26].vsPos);
				PlayerPrefs.SetInt("26etatRec", source.masterSeriesInfo[26].etatRec);
			}
			else if (27 == S) {
				PlayerPrefs.SetInt("27etat", source.masterSeriesInfo[27].etat);
				PlayerPrefs.SetInt("27pRP", source.masterSeriesInfo[27].playerRacePos);
				PlayerPrefs.SetInt("27VS", source.masterSeriesInfo[27].vsPos);
				PlayerPrefs.SetInt("27etatRec", source.masterSeriesInfo[27].etatRec);
			}
			else if (28 == S) {
				PlayerPrefs.SetInt("28etat", source.masterSeriesInfo[28].etat);
				PlayerPrefs.SetInt("28pRP", source.masterSeriesInfo[28].playerRacePos);
				PlayerPrefs.SetInt("28VS", source.masterSeriesInfo[28].vsPos);
				PlayerPrefs.SetInt("28etatRec", source.masterSeriesInfo[28].etatRec);
			}
			else if (29 == S) {
				PlayerPrefs.SetInt("29etat", source.masterSeriesInfo[29].etat);
				PlayerPrefs.SetInt("29pRP", source.masterSeriesInfo[29].playerRacePos);
				PlayerPrefs.SetInt("29VS", source.masterSeriesInfo[29].vsPos);
				PlayerPrefs.SetInt("29etatRec", source.masterSeriesInfo[29].etatRec);
			}
			else if (30 == S) {
				PlayerPrefs.SetInt("30etat", source.masterSeriesInfo[30].etat);
				PlayerPrefs.SetInt("30pRP", source.masterSeriesInfo[30].playerRacePos);
				PlayerPrefs.SetInt("30VS", source.masterSeriesInfo[30].vsPos);
				PlayerPrefs.SetInt("30etatRec", source.masterSeriesInfo[30].etatRec);
			}
			else if (31 == S) {
				PlayerPrefs.SetInt("31etat", source.masterSeriesInfo[31].etat);
				PlayerPrefs.SetInt("31pRP", source.masterSeriesInfo[31].playerRacePos);
				PlayerPrefs.SetInt("31VS", source.masterSeriesInfo[31].vsPos);
				PlayerPrefs.SetInt("31etatRec", source.masterSeriesInfo[31].etatRec);
			}
			else if (32 == S) {
				PlayerPrefs.SetInt("32etat", source.masterSeriesInfo[32].etat);
				PlayerPrefs.SetInt("32pRP", source.masterSeriesInfo[32].playerRacePos);
				PlayerPrefs.SetInt("32VS", source.masterSeriesInfo[32].vsPos);
				PlayerPrefs.SetInt("32etatRec", source.masterSeriesInfo[32].etatRec);
			}
			else if (33 == S) {
				PlayerPrefs.SetInt("33etat", source.masterSeriesInfo[33].etat);
				PlayerPrefs.SetInt("33pRP", source.masterSeriesInfo[33].playerRacePos);
				PlayerPrefs.SetInt("33VS", source.masterSeriesInfo[33].vsPos);
				PlayerPrefs.SetInt("33etatRec", source.masterSeriesInfo[33].etatRec);
			}
			else if (34 == S) {
				PlayerPrefs.SetInt("34etat", source.masterSeriesInfo[34].etat);
				PlayerPrefs.SetInt("34pRP", source.masterSeriesInfo[34].playerRacePos);
				PlayerPrefs.SetInt("34VS", source.masterSeriesInfo[34].vsPos);
				PlayerPrefs.SetInt("34etatRec", source.masterSeriesInfo[34].etatRec);
			}
			else if (35 == S) {
				PlayerPrefs.SetInt("35etat", source.masterSeriesInfo[35].etat);
				PlayerPrefs.SetInt("35pRP", source.masterSeriesInfo[35].playerRacePos);
				PlayerPrefs.SetInt("35VS", source.masterSeriesInfo[35].vsPos);
				PlayerPrefs.SetInt("35etatRec", source.masterSeriesInfo[35].etatRec);
			}
			else if (36 == S) {
				PlayerPrefs.SetInt("36etat", source.masterSeriesInfo[36].etat);
				PlayerPrefs.SetInt("36pRP", source.masterSeriesInfo[36].playerRacePos);
				PlayerPrefs.SetInt("36VS", source.masterSeriesInfo[36].vsPos);
				PlayerPrefs.SetInt("36etatRec", source.masterSeriesInfo[36].etatRec);
			}
			else if (37 == S) {
				PlayerPrefs.SetInt("37etat", source.masterSeriesInfo[37].etat);
				PlayerPrefs.SetInt("37pRP", source.masterSeriesInfo[37].playerRacePos);
				PlayerPrefs.SetInt("37VS", source.masterSeriesInfo[37].vsPos);
				PlayerPrefs.SetInt("37etatRec", source.masterSeriesInfo[37].etatRec);
			}
			else if (38 == S) {
				PlayerPrefs.SetInt("38etat", source.masterSeriesInfo[38].etat);
				PlayerPrefs.SetInt("38pRP", source.masterSeriesInfo[38].playerRacePos);
				PlayerPrefs.SetInt("38VS", source.masterSeriesInfo[38].vsPos);
				PlayerPrefs.SetInt("38etatRec", source.masterSeriesInfo[38].etatRec);
			}
			else if (39 == S) {
				PlayerPrefs.SetInt("39etat", source.masterSeriesInfo[39].etat);
				PlayerPrefs.SetInt("39pRP", source.masterSeriesInfo[39].playerRacePos);
				PlayerPrefs.SetInt("39VS", source.masterSeriesInfo[39].vsPos);
				PlayerPrefs.SetInt("39etatRec", source.masterSeriesInfo[39].etatRec);
			}
			else if (40 == S) {
				PlayerPrefs.SetInt("40etat", source.masterSeriesInfo[40].etat);
				PlayerPrefs.SetInt("40pRP", source.masterSeriesInfo[40].playerRacePos);
				PlayerPrefs.SetInt("40VS", source.masterSeriesInfo[40].vsPos);
				PlayerPrefs.SetInt("40etatRec", source.masterSeriesInfo[40].etatRec);
			}
			else if (41 == S) {
				PlayerPrefs.SetInt("41etat", source.masterSeriesInfo[41].etat);
				PlayerPrefs.SetInt("41pRP", source.masterSeriesInfo[41].playerRacePos);
				PlayerPrefs.SetInt("41VS", source.masterSeriesInfo[41].vsPos);
				PlayerPrefs.SetInt("41etatRec", source.masterSeriesInfo[41].etatRec);
			}
			else if (42 == S) {
				PlayerPrefs.SetInt("42etat", source.masterSeriesInfo[42].etat);
				PlayerPrefs.SetInt("42pRP", source.masterSeriesInfo[42].playerRacePos);
				PlayerPrefs.SetInt("42VS", source.masterSeriesInfo[42].vsPos);
				PlayerPrefs.SetInt("42etatRec", source.masterSeriesInfo[42].etatRec);
			}
			else if (43 == S) {
				PlayerPrefs.SetInt("43etat", source.masterSeriesInfo[43].etat);
				PlayerPrefs.SetInt("43pRP", source.masterSeriesInfo[43].playerRacePos);
				PlayerPrefs.SetInt("43VS", source.masterSeriesInfo[43].vsPos);
				PlayerPrefs.SetInt("43etatRec", source.masterSeriesInfo[43].etatRec);
			}
			else if (44 == S) {
				PlayerPrefs.SetInt("44etat", source.masterSeriesInfo[44].etat);
				PlayerPrefs.SetInt("44pRP", source.masterSeriesInfo[44].playerRacePos);
				PlayerPrefs.SetInt("44VS", source.masterSeriesInfo[44].vsPos);
				PlayerPrefs.SetInt("44etatRec", source.masterSeriesInfo[44].etatRec);
			}
			else if (45 == S) {
				PlayerPrefs.SetInt("45etat", source.masterSeriesInfo[45].etat);
				PlayerPrefs.SetInt("45pRP", source.masterSeriesInfo[45].playerRacePos);
				PlayerPrefs.SetInt("45VS", source.masterSeriesInfo[45].vsPos);
				PlayerPrefs.SetInt("45etatRec", source.masterSeriesInfo[45].etatRec);
			}
			else if (46 == S) {
				PlayerPrefs.SetInt("46etat", source.masterSeriesInfo[46].etat);
				PlayerPrefs.SetInt("46pRP", source.masterSeriesInfo[46].playerRacePos);
				PlayerPrefs.SetInt("46VS", source.masterSeriesInfo[46].vsPos);
				PlayerPrefs.SetInt("46etatRec", source.masterSeriesInfo[46].etatRec);
			}
			else if (47 == S) {
				PlayerPrefs.SetInt("47etat", source.masterSeriesInfo[47].etat);
				PlayerPrefs.SetInt("47pRP", source.masterSeriesInfo[47].playerRacePos);
				PlayerPrefs.SetInt("47VS", source.masterSeriesInfo[47].vsPos);
				PlayerPrefs.SetInt("47etatRec", source.masterSeriesInfo[47].etatRec);
			}
			else if (48 == S) {
				PlayerPrefs.SetInt("48etat", source.masterSeriesInfo[48].etat);
				PlayerPrefs.SetInt("48pRP", source.masterSeriesInfo[48].playerRacePos);
				PlayerPrefs.SetInt("48VS", source.masterSeriesInfo[48].vsPos);
				PlayerPrefs.SetInt("48etatRec", source.masterSeriesInfo[48].etatRec);
			}
			else if (49 == S) {
				PlayerPrefs.SetInt("49etat", source.masterSeriesInfo[49].etat);
				PlayerPrefs.SetInt("49pRP", source.masterSeriesInfo[49].playerRacePos);
				PlayerPrefs.SetInt("49VS", source.masterSeriesInfo[49].vsPos);
				PlayerPrefs.SetInt("49etatRec", source.masterSeriesInfo[49].etatRec);
			}
			else if (50 == S) {
				PlayerPrefs.SetInt("50etat", source.masterSeriesInfo[50].etat);
				PlayerPrefs.SetInt("50pRP", source.masterSeriesInfo[50].playerRacePos);
				PlayerPrefs.SetInt("50VS", source.masterSeriesInfo[50].vsPos);
				PlayerPrefs.SetInt("50etatRec", source.masterSeriesInfo[50].etatRec);
			}
			else if (51 == S) {
				PlayerPrefs.SetInt("51etat", source.masterSeriesInfo[51].etat);
				PlayerPrefs.SetInt("51pRP", source.masterSeriesInfo[51].playerRacePos);
				PlayerPrefs.SetInt("51VS", source.masterSeriesInfo[51].vsPos);
				PlayerPrefs.SetInt("51etatRec", source.masterSeriesInfo[51].etatRec);
			}
			else if (52 == S) {
				PlayerPrefs.SetInt("52etat", source.masterSeriesInfo[52].etat);
				PlayerPrefs.SetInt("52pRP", source.masterSeriesInfo[52].playerRacePos);
				PlayerPrefs.SetInt("52VS", source.masterSeriesInfo[52].vsPos);
				PlayerPrefs.SetInt("52etatRec", source.masterSeriesInfo[52].etatRec);
			}
			else if (53 == S) {
				PlayerPrefs.SetInt("53etat", source.masterSeriesInfo[53].etat);
				PlayerPrefs.SetInt("53pRP", source.masterSeriesInfo[53].playerRacePos);
				PlayerPrefs.SetInt("53VS", source.masterSeriesInfo[53].vsPos);
				PlayerPrefs.SetInt("53etatRec", source.masterSeriesInfo[53].etatRec);
			}
			else if (54 == S) {
				PlayerPrefs.SetInt("54etat", source.masterSeriesInfo[54].etat);
				PlayerPrefs.SetInt("54pRP", source.masterSeriesInfo[54].playerRacePos);
				PlayerPrefs.SetInt("54VS", source.masterSeriesInfo[54].vsPos);
				PlayerPrefs.SetInt("54etatRec", source.masterSeriesInfo[54].etatRec);
			}
			else if (55 == S) {
				PlayerPrefs.SetInt("55etat", source.masterSeriesInfo[55].etat);
				PlayerPrefs.SetInt("55pRP", source.masterSeriesInfo[55].playerRacePos);
				PlayerPrefs.SetInt("55VS", source.masterSeriesInfo[55].vsPos);
				PlayerPrefs.SetInt("55etatRec", source.masterSeriesInfo[55].etatRec);
			}
			else if (56 == S) {
				PlayerPrefs.SetInt("56etat", source.masterSeriesInfo[56].etat);
				PlayerPrefs.SetInt("56pRP", source.masterSeriesInfo[56].playerRacePos);
				PlayerPrefs.SetInt("56VS", source.masterSeriesInfo[56].vsPos);
				PlayerPrefs.SetInt("56etatRec", source.masterSeriesInfo[56].etatRec);
			}
			else if (57 == S) {
				PlayerPrefs.SetInt("57etat", source.masterSeriesInfo[57].etat);
				PlayerPrefs.SetInt("57pRP", source.masterSeriesInfo[57].playerRacePos);
				PlayerPrefs.SetInt("57VS", source.masterSeriesInfo[57].vsPos);
				PlayerPrefs.SetInt("57etatRec", source.masterSeriesInfo[57].etatRec);
			}
			else if (58 == S) {
				PlayerPrefs.SetInt("58etat", source.masterSeriesInfo[58].etat);
				PlayerPrefs.SetInt("58pRP", source.masterSeriesInfo[58].playerRacePos);
				PlayerPrefs.SetInt("58VS", source.masterSeriesInfo[58].vsPos);
				PlayerPrefs.SetInt("58etatRec", source.masterSeriesInfo[58].etatRec);
			}
			else if (59 == S) {
				PlayerPrefs.SetInt("59etat", source.masterSeriesInfo[59].etat);
				PlayerPrefs.SetInt("59pRP", source.masterSeriesInfo[59].playerRacePos);
				PlayerPrefs.SetInt("59VS", source.masterSeriesInfo[59].vsPos);
				PlayerPrefs.SetInt("59etatRec", source.masterSeriesInfo[59].etatRec);
			}
			else if (60 == S) {
				PlayerPrefs.SetInt("60etat", source.masterSeriesInfo[60].etat);
				PlayerPrefs.SetInt("60pRP", source.masterSeriesInfo[60].playerRacePos);
				PlayerPrefs.SetInt("60VS", source.masterSeriesInfo[60].vsPos);
				PlayerPrefs.SetInt("60etatRec", source.masterSeriesInfo[60].etatRec);
			}
			else if (61 == S) {
				PlayerPrefs.SetInt("61etat", source.masterSeriesInfo[61].etat);
				PlayerPrefs.SetInt("61pRP", source.masterSeriesInfo[61].playerRacePos);
				PlayerPrefs.SetInt("61VS", source.masterSeriesInfo[61].vsPos);
				PlayerPrefs.SetInt("61etatRec", source.masterSeriesInfo[61].etatRec);
			}
			else if (62 == S) {
				PlayerPrefs.SetInt("62etat", source.masterSeriesInfo[62].etat);
				PlayerPrefs.SetInt("62pRP", source.masterSeriesInfo[62].playerRacePos);
				PlayerPrefs.SetInt("62VS", source.masterSeriesInfo[62].vsPos);
				PlayerPrefs.SetInt("62etatRec", source.masterSeriesInfo[62].etatRec);
			}
			else if (63 == S) {
				PlayerPrefs.SetInt("63etat", source.masterSeriesInfo[63].etat);
				PlayerPrefs.SetInt("63pRP", source.masterSeriesInfo[63].playerRacePos);
				PlayerPrefs.SetInt("63VS", source.masterSeriesInfo[63].vsPos);
				PlayerPrefs.SetInt("63etatRec", source.masterSeriesInfo[63].etatRec);
			}
			else if (64 == S) {
				PlayerPrefs.SetInt("64etat", source.masterSeriesInfo[64].etat);
				PlayerPrefs.SetInt("64pRP", source.masterSeriesInfo[64].playerRacePos);
				PlayerPrefs.SetInt("64VS", source.masterSeriesInfo[64].vsPos);
				PlayerPrefs.SetInt("64etatRec", source.masterSeriesInfo[64].etatRec);
			}
			else if (65 == S) {
				PlayerPrefs.SetInt("65etat", source.masterSeriesInfo[65].etat);
				PlayerPrefs.SetInt("65pRP", source.masterSeriesInfo[65].playerRacePos);
				PlayerPrefs.SetInt("65VS", source.masterSeriesInfo[65].vsPos);
				PlayerPrefs.SetInt("65etatRec", source.masterSeriesInfo[65].etatRec);
			}
			else if (66 == S) {
				PlayerPrefs.SetInt("66etat", source.masterSeriesInfo[66].etat);
				PlayerPrefs.SetInt("66pRP", source.masterSeriesInfo[66].playerRacePos);
				PlayerPrefs.SetInt("66VS", source.masterSeriesInfo[66].vsPos);
				PlayerPrefs.SetInt("66etatRec", source.masterSeriesInfo[66].etatRec);
			}
			else if (67 == S) {
				PlayerPrefs.SetInt("67etat", source.masterSeriesInfo[67].etat);
				PlayerPrefs.SetInt("67pRP", source.masterSeriesInfo[67].playerRacePos);
				PlayerPrefs.SetInt("67VS", source.masterSeriesInfo[67].vsPos);
				PlayerPrefs.SetInt("67etatRec", source.masterSeriesInfo[67].etatRec);
			}
			else if (68 == S) {
				PlayerPrefs.SetInt("68etat", source.masterSeriesInfo[68].etat);
				PlayerPrefs.SetInt("68pRP", source.masterSeriesInfo[68].playerRacePos);
				PlayerPrefs.SetInt("68VS", source.masterSeriesInfo[68].vsPos);
				PlayerPrefs.SetInt("68etatRec", source.masterSeriesInfo[68].etatRec);
			}
			else if (69 == S) {
				PlayerPrefs.SetInt("69etat", source.masterSeriesInfo[69].etat);
				PlayerPrefs.SetInt("69pRP", source.masterSeriesInfo[69].playerRacePos);
				PlayerPrefs.SetInt("69VS", source.masterSeriesInfo[69].vsPos);
				PlayerPrefs.SetInt("69etatRec", source.masterSeriesInfo[69].etatRec);
			}
			else if (70 == S) {
				PlayerPrefs.SetInt("70etat", source.masterSeriesInfo[70].etat);
				PlayerPrefs.SetInt("70pRP", source.masterSeriesInfo[70].playerRacePos);
				PlayerPrefs.SetInt("70VS", source.masterSeriesInfo[70].vsPos);
				PlayerPrefs.SetInt("70etatRec", source.masterSeriesInfo[70].etatRec);
			}
			else if (71 == S) {
				PlayerPrefs.SetInt("71etat", source.masterSeriesInfo[71].etat);
				PlayerPrefs.SetInt("71pRP", source.masterSeriesInfo[71].playerRacePos);
				PlayerPrefs.SetInt("71VS", source.masterSeriesInfo[71].vsPos);
				PlayerPrefs.SetInt("71etatRec", source.masterSeriesInfo[71].etatRec);
			}
			else if (72 == S) {
				PlayerPrefs.SetInt("72etat", source.masterSeriesInfo[72].etat);
				PlayerPrefs.SetInt("72pRP", source.masterSeriesInfo[72].playerRacePos);
				PlayerPrefs.SetInt("72VS", source.masterSeriesInfo[72].vsPos);
				PlayerPrefs.SetInt("72etatRec", source.masterSeriesInfo[72].etatRec);
			}
			else if (73 == S) {
				PlayerPrefs.SetInt("73etat", source.masterSeriesInfo[73].etat);
				PlayerPrefs.SetInt("73pRP", source.masterSeriesInfo[73].playerRacePos);
				PlayerPrefs.SetInt("73VS", source.masterSeriesInfo[73].vsPos);
				PlayerPrefs.SetInt("73etatRec", source.masterSeriesInfo[73].etatRec);
			}
			else if (74 == S) {
				PlayerPrefs.SetInt("74etat", source.masterSeriesInfo[74].etat);
				PlayerPrefs.SetInt("74pRP", source.masterSeriesInfo[74].playerRacePos);
				PlayerPrefs.SetInt("74VS", source.masterSeriesInfo[74].vsPos);
				PlayerPrefs.SetInt("74etatRec", source.masterSeriesInfo[74].etatRec);
			}
			else if (75 == S) {
				PlayerPrefs.SetInt("75etat", source.masterSeriesInfo[75].etat);
				PlayerPrefs.SetInt("75pRP", source.masterSeriesInfo[75].playerRacePos);
				PlayerPrefs.SetInt("75VS", source.masterSeriesInfo[75].vsPos);
				PlayerPrefs.SetInt("75etatRec", source.masterSeriesInfo[75].etatRec);
			}
			else if (76 == S) {
				PlayerPrefs.SetInt("76etat", source.masterSeriesInfo[76].etat);
				PlayerPrefs.SetInt("76pRP", source.masterSeriesInfo[76].playerRacePos);
				PlayerPrefs.SetInt("76VS", source.masterSeriesInfo[76].vsPos);
				PlayerPrefs.SetInt("76etatRec", source.masterSeriesInfo[76].etatRec);
			}
			else if (77 == S) {
				PlayerPrefs.SetInt("77etat", source.masterSeriesInfo[77].etat);
				PlayerPrefs.SetInt("77pRP", source.masterSeriesInfo[77].playerRacePos);
				PlayerPrefs.SetInt("77VS", source.masterSeriesInfo[77].vsPos);
				PlayerPrefs.SetInt("77etatRec", source.masterSeriesInfo[77].etatRec);
			}
			else if (78 == S) {
				PlayerPrefs.SetInt("78etat", source.masterSeriesInfo[78].etat);
				PlayerPrefs.SetInt("78pRP", source.masterSeriesInfo[78].playerRacePos);
				PlayerPrefs.SetInt("78VS", source.masterSeriesInfo[78].vsPos);
				PlayerPrefs.SetInt("78etatRec", source.masterSeriesInfo[78].etatRec);
			}
			else if (79 == S) {
				PlayerPrefs.SetInt("79etat", source.masterSeriesInfo[79].etat);
				PlayerPrefs.SetInt("79pRP", source.masterSeriesInfo[79].playerRacePos);
				PlayerPrefs.SetInt("79VS", source.masterSeriesInfo[79].vsPos);
				PlayerPrefs.SetInt("79etatRec", source.masterSeriesInfo[79].etatRec);
			}
			else if (80 == S) {
				PlayerPrefs.SetInt("80etat", source.masterSeriesInfo[80].etat);
				PlayerPrefs.SetInt("80pRP", source.masterSeriesInfo[80].playerRacePos);
				PlayerPrefs.SetInt("80VS", source.masterSeriesInfo[80].vsPos);
				// The chain ends after entry 80. A currentCourseMS outside 0 to 80 leaves every
				// stored master-series key unchanged.
				PlayerPrefs.SetInt("80etatRec", source.masterSeriesInfo[80].etatRec);
			}
		}
	}
	
	// Position + etat de tous les courses
	public virtual void  LoadPlay() {
		// Replaces in-memory state with stored values and does not check the mode flags. Absent
		// keys come back as 0 through GetInt, so an entry that was never saved becomes 0 here, and
		// any value set in memory before the call is lost. raceInfo needs at least 26 entries and
		// masterSeriesInfo at least 81. With fewer, the method throws part way, after the earlier
		// entries have already been replaced.
		source.raceInfo[0].playerPos = PlayerPrefs.GetInt("0playerPos");
		// Entries 1 to 25 use the same index-plus-playerPos names as SavePos, SavePlay and
		// SavePlPos. SavePlayAll never writes entries 10 to 25, so their stored values come only
		// from those per-race methods.
		source.raceInfo[1].playerPos = PlayerPrefs.GetInt("1playerPos");
		source.raceInfo[2].playerPos = PlayerPrefs.GetInt("2playerPos");
		source.raceInfo[3].playerPos = PlayerPrefs.GetInt("3playerPos");
		source.raceInfo[4].playerPos = PlayerPrefs.GetInt("4playerPos");
		source.raceInfo[5].playerPos = PlayerPrefs.GetInt("5playerPos");
		source.raceInfo[6].playerPos = PlayerPrefs.GetInt("6playerPos");
		source.raceInfo[7].playerPos = PlayerPrefs.GetInt("7playerPos");
		source.raceInfo[8].playerPos = PlayerPrefs.GetInt("8playerPos");
		source.raceInfo[9].playerPos = PlayerPrefs.GetInt("9playerPos");
		source.raceInfo[10].playerPos = PlayerPrefs.GetInt("10playerPos");
		source.raceInfo[11].playerPos = PlayerPrefs.GetInt("11playerPos");
		source.raceInfo[12].playerPos = PlayerPrefs.GetInt("12playerPos");
		source.raceInfo[13].playerPos = PlayerPrefs.GetInt("13playerPos");
		source.raceInfo[14].playerPos = PlayerPrefs.GetInt("14playerPos");
		source.raceInfo[15].playerPos = PlayerPrefs.GetInt("15playerPos");
		source.raceInfo[16].playerPos = PlayerPrefs.GetInt("16playerPos");
		source.raceInfo[17].playerPos = PlayerPrefs.GetInt("17playerPos");
		source.raceInfo[18].playerPos = PlayerPrefs.GetInt("18playerPos");
		source.raceInfo[19].playerPos = PlayerPrefs.GetInt("19playerPos");
		source.raceInfo[20].playerPos = PlayerPrefs.GetInt("20playerPos");
		source.raceInfo[21].playerPos = PlayerPrefs.GetInt("21playerPos");
		source.raceInfo[22].playerPos = PlayerPrefs.GetInt("22playerPos");
		source.raceInfo[23].playerPos = PlayerPrefs.GetInt("23playerPos");
		source.raceInfo[24].playerPos = PlayerPrefs.GetInt("24playerPos");
		// Index 25 ends the regular table. The per-race save methods write no higher index, so
		// this range matches every playerPos key they can produce.
		source.raceInfo[25].playerPos = PlayerPrefs.GetInt("25playerPos");
		
		// Each master-series entry gets etat, playerRacePos and vsPos back from Netat, NpRP and
		// NVS, the three keys SavePlayAll writes. etatRec is not read here. LoadEtatRec restores
		// it, so both must be called to bring back every master-series value that SavePlay stores.
		source.masterSeriesInfo[0].etat = PlayerPrefs.GetInt("0etat");
		source.masterSeriesInfo[0].playerRacePos = PlayerPrefs.GetInt("0pRP");
		source.masterSeriesInfo[0].vsPos = PlayerPrefs.GetInt("0VS");
		source.masterSeriesInfo[1].etat = PlayerPrefs.GetInt("1etat");
		source.masterSeriesInfo[1].playerRacePos = PlayerPrefs.GetInt("1pRP");
		source.masterSeriesInfo[1].vsPos = PlayerPrefs.GetInt("1VS");
		source.masterSeriesInfo[2].etat = PlayerPrefs.GetInt("2etat");
		source.masterSeriesInfo[2].playerRacePos = PlayerPrefs.GetInt("2pRP");
		source.masterSeriesInfo[2].vsPos = PlayerPrefs.GetInt("2VS");
		source.masterSeriesInfo[3].etat = PlayerPrefs.GetInt("3etat");
		source.masterSeriesInfo[3].playerRacePos = PlayerPrefs.GetInt("3pRP");
		source.masterSeriesInfo[3].vsPos = PlayerPrefs.GetInt("3VS");
		source.masterSeriesInfo[4].etat = PlayerPrefs.GetInt("4etat");
		source.masterSeriesInfo[4].playerRacePos = PlayerPrefs.GetInt("4pRP");
		source.masterSeriesInfo[4].vsPos = PlayerPrefs.GetInt("4VS");
		source.masterSeriesInfo[5].etat = PlayerPrefs.GetInt("5etat");
		source.masterSeriesInfo[5].playerRacePos = PlayerPrefs.GetInt("5pRP");
		source.masterSeriesInfo[5].vsPos = PlayerPrefs.GetInt("5VS");
		source.masterSeriesInfo[6].etat = PlayerPrefs.GetInt("6etat");
		source.masterSeriesInfo[6].playerRacePos = PlayerPrefs.GetInt("6pRP");
		source.masterSeriesInfo[6].vsPos = PlayerPrefs.GetInt("6VS");
		source.masterSeriesInfo[7].etat = PlayerPrefs.GetInt("7etat");
		source.masterSeriesInfo[7].playerRacePos = PlayerPrefs.GetInt("7pRP");
		source.masterSeriesInfo[7].vsPos = PlayerPrefs.GetInt("7VS");
		source.masterSeriesInfo[8].etat = PlayerPrefs.GetInt("8etat");
		source.masterSeriesInfo[8].playerRacePos = PlayerPrefs.GetInt("8pRP");
		source.masterSeriesInfo[8].vsPos = PlayerPrefs.GetInt("8VS");
		source.masterSeriesInfo[9].etat = PlayerPrefs.GetInt("9etat");
		source.masterSeriesInfo[9].playerRacePos = PlayerPrefs.GetInt("9pRP");
		source.masterSeriesInfo[9].vsPos = PlayerPrefs.GetInt("9VS");
		source.masterSeriesInfo[10].etat = PlayerPrefs.GetInt("10etat");
		source.masterSeriesInfo[10].playerRacePos = PlayerPrefs.GetInt("10pRP");
		source.masterSeriesInfo[10].vsPos = PlayerPrefs.GetInt("10VS");
		source.masterSeriesInfo[11].etat = PlayerPrefs.GetInt("11etat");
		source.masterSeriesInfo[11].playerRacePos = PlayerPrefs.GetInt("11pRP");
		source.masterSeriesInfo[11].vsPos = PlayerPrefs.GetInt("11VS");
		source.masterSeriesInfo[12].etat = PlayerPrefs.GetInt("12etat");
		source.masterSeriesInfo[12].playerRacePos = PlayerPrefs.GetInt("12pRP");
		source.masterSeriesInfo[12].vsPos = PlayerPrefs.GetInt("12VS");
		source.masterSeriesInfo[13].etat = PlayerPrefs.GetInt("13etat");
		source.masterSeriesInfo[13].playerRacePos = PlayerPrefs.GetInt("13pRP");
		source.masterSeriesInfo[13].vsPos = PlayerPrefs.GetInt("13VS");
		source.masterSeriesInfo[14].etat = PlayerPrefs.GetInt("14etat");
		source.masterSeriesInfo[14].playerRacePos = PlayerPrefs.GetInt("14pRP");
		source.masterSeriesInfo[14].vsPos = PlayerPrefs.GetInt("14VS");
		source.masterSeriesInfo[15].etat = PlayerPrefs.GetInt("15etat");
		source.masterSeriesInfo[15].playerRacePos = PlayerPrefs.GetInt("15pRP");
		source.masterSeriesInfo[15].vsPos = PlayerPrefs.GetInt("15VS");
		source.masterSeriesInfo[16].etat = PlayerPrefs.GetInt("16etat");
		source.masterSeriesInfo[16].playerRacePos = PlayerPrefs.GetInt("16pRP");
		source.masterSeriesInfo[16].vsPos = PlayerPrefs.GetInt("16VS");
		source.masterSeriesInfo[17].etat = PlayerPrefs.GetInt("17etat");
		source.masterSeriesInfo[17].playerRacePos = PlayerPrefs.GetInt("17pRP");
		source.masterSeriesInfo[17].vsPos = PlayerPrefs.GetInt("17VS");
		source.masterSeriesInfo[18].etat = PlayerPrefs.GetInt("18etat");
		source.masterSeriesInfo[18].playerRacePos = PlayerPrefs.GetInt("18pRP");
		source.masterSeriesInfo[18].vsPos = PlayerPrefs.GetInt("18VS");
		source.masterSeriesInfo[19].etat = PlayerPrefs.GetInt("19etat");
		source.masterSeriesInfo[19].playerRacePos = PlayerPrefs.GetInt("19pRP");
		source.masterSeriesInfo[19].vsPos = PlayerPrefs.GetInt("19VS");
		source.masterSeriesInfo[20].etat = PlayerPrefs.GetInt("20etat");
		source.masterSeriesInfo[20].playerRacePos = PlayerPrefs.GetInt("20pRP");
		source.masterSeriesInfo[20].vsPos = PlayerPrefs.GetInt("20VS");
		source.masterSeriesInfo[21].etat = PlayerPrefs.GetInt("21etat");
		source.masterSeriesInfo[21].playerRacePos = PlayerPrefs.GetInt("21pRP");
		source.masterSeriesInfo[21].vsPos = PlayerPrefs.GetInt("21VS");
		source.masterSeriesInfo[22].etat = PlayerPrefs.GetInt("22etat");
		source.masterSeriesInfo[22].playerRacePos = PlayerPrefs.GetInt("22pRP");
		source.masterSeriesInfo[22].vsPos = PlayerPrefs.GetInt("22VS");
		source.masterSeriesInfo[23].etat = PlayerPrefs.GetInt("23etat");
		source.masterSeriesInfo[23].playerRacePos = PlayerPrefs.GetInt("23pRP");
		source.masterSeriesInfo[23].vsPos = PlayerPrefs.GetInt("23VS");
		source.masterSeriesInfo[24].etat = PlayerPrefs.GetInt("24etat");
		source.masterSeriesInfo[24].playerRacePos = PlayerPrefs.GetInt("24pRP");
		source.masterSeriesInfo[24].vsPos = PlayerPrefs.GetInt("24VS");
		source.masterSeriesInfo[25].etat = PlayerPrefs.GetInt("25etat");
		source.masterSeriesInfo[25].playerRacePos = PlayerPrefs.GetInt("25pRP");
		source.masterSeriesInfo[25].vsPos = PlayerPrefs.GetInt("25VS");
		// From index 26 on, the keys are the ones SavePlayAll writes under its carnet 3 heading.
		// The loading side makes no distinction between carnets.
		source.masterSeriesInfo[26].etat = PlayerPrefs.GetInt("26etat");
		source.masterSeriesInfo[26].playerRacePos = PlayerPrefs.GetInt("26pRP");
		source.masterSeriesInfo[26].vsPos = PlayerPrefs.GetInt("26VS");
		source.masterSeriesInfo[27].etat = PlayerPrefs.GetInt("27etat");
		source.masterSeriesInfo[27].playerRacePos = PlayerPrefs.GetInt("27pRP");
		source.masterSeriesInfo[27].vsPos = PlayerPrefs.GetInt("27VS");
		source.masterSeriesInfo[28].etat = PlayerPrefs.GetInt("28etat");
		source.masterSeriesInfo[28].playerRacePos = PlayerPrefs.GetInt("28pRP");
		source.masterSeriesInfo[28].vsPos = PlayerPrefs.GetInt("28VS");
		source.masterSeriesInfo[29].etat = PlayerPrefs.GetInt("29etat");
		source.masterSeriesInfo[29].playerRacePos = PlayerPrefs.GetInt("29pRP");
		source.masterSeriesInfo[29].vsPos = PlayerPrefs.GetInt("29VS");
		source.masterSeriesInfo[30].etat = PlayerPrefs.GetInt("30etat");
		source.masterSeriesInfo[30].playerRacePos = PlayerPrefs.GetInt("30pRP");
		source.masterSeriesInfo[30].vsPos = PlayerPrefs.GetInt("30VS");
		source.masterSeriesInfo[31].etat = PlayerPrefs.GetInt("31etat");
		source.masterSeriesInfo[31].playerRacePos = PlayerPrefs.GetInt("31pRP");
		source.masterSeriesInfo[31].vsPos = PlayerPrefs.GetInt("31VS");
		source.masterSeriesInfo[32].etat = PlayerPrefs.GetInt("32etat");
		source.masterSeriesInfo[32].playerRacePos = PlayerPrefs.GetInt("32pRP");
		source.masterSeriesInfo[32].vsPos = PlayerPrefs.GetInt("32VS");
		source.masterSeriesInfo[33].etat = PlayerPrefs.GetInt("33etat");
		source.masterSeriesInfo[33].playerRacePos = PlayerPrefs.GetInt("33pRP");
		source.masterSeriesInfo[33].vsPos = PlayerPrefs.GetInt("33VS");
		source.masterSeriesInfo[34].etat = PlayerPrefs.GetInt("34etat");
		source.masterSeriesInfo[34].playerRacePos = PlayerPrefs.GetInt("34pRP");
		source.masterSeriesInfo[34].vsPos = PlayerPrefs.GetInt("34VS");
		source.masterSeriesInfo[35].etat = PlayerPrefs.GetInt("35etat");
		source.masterSeriesInfo[35].playerRacePos = PlayerPrefs.GetInt("35pRP");
		source.masterSeriesInfo[35].vsPos = PlayerPrefs.GetInt("35VS");
		source.masterSeriesInfo[36].etat = PlayerPrefs.GetInt("36etat");
		source.masterSeriesInfo[36].playerRacePos = PlayerPrefs.GetInt("36pRP");
		source.masterSeriesInfo[36].vsPos = PlayerPrefs.GetInt("36VS");
		source.masterSeriesInfo[37].etat = PlayerPrefs.GetInt("37etat");
		source.masterSeriesInfo[37].playerRacePos = PlayerPrefs.GetInt("37pRP");
		source.masterSeriesInfo[37].vsPos = PlayerPrefs.GetInt("37VS");
		source.masterSeriesInfo[38].etat = PlayerPrefs.GetInt("38etat");
		source.masterSeriesInfo[38].playerRacePos = PlayerPrefs.GetInt("38pRP");
		source.masterSeriesInfo[38].vsPos = PlayerPrefs.GetInt("38VS");
		source.masterSeriesInfo[39].etat = PlayerPrefs.GetInt("39etat");
		source.masterSeriesInfo[39].playerRacePos = PlayerPrefs.GetInt("39pRP");
		source.masterSeriesInfo[39].vsPos = PlayerPrefs.GetInt("39VS");
		source.masterSeriesInfo[40].etat = PlayerPrefs.GetInt("40etat");
		source.masterSeriesInfo[40].playerRacePos = PlayerPrefs.GetInt("40pRP");
		source.masterSeriesInfo[40].vsPos = PlayerPrefs.GetInt("40VS");
		source.masterSeriesInfo[41].etat = PlayerPrefs.GetInt("41etat");
		source.masterSeriesInfo[41].playerRacePos = PlayerPrefs.GetInt("41pRP");
		source.masterSeriesInfo[41].vsPos = PlayerPrefs.GetInt("41VS");
		source.masterSeriesInfo[42].etat = PlayerPrefs.GetInt("42etat");
		source.masterSeriesInfo[42].playerRacePos = PlayerPrefs.GetInt("42pRP");
		source.masterSeriesInfo[42].vsPos = PlayerPrefs.GetInt("42VS");
		source.masterSeriesInfo[43].etat = PlayerPrefs.GetInt("43etat");
		source.masterSeriesInfo[43].playerRacePos = PlayerPrefs.GetInt("43pRP");
		source.masterSeriesInfo[43].vsPos = PlayerPrefs.GetInt("43VS");
		source.masterSeriesInfo[44].etat = PlayerPrefs.GetInt("44etat");
		source.masterSeriesInfo[44].playerRacePos = PlayerPrefs.GetInt("44pRP");
		source.masterSeriesInfo[44].vsPos = PlayerPrefs.GetInt("44VS");
		source.masterSeriesInfo[45].etat = PlayerPrefs.GetInt("45etat");
		source.masterSeriesInfo[45].playerRacePos = PlayerPrefs.GetInt("45pRP");
		source.masterSeriesInfo[45].vsPos = PlayerPrefs.GetInt("45VS");
		source.masterSeriesInfo[46].etat = PlayerPrefs.GetInt("46etat");
		source.masterSeriesInfo[46].playerRacePos = PlayerPrefs.GetInt("46pRP");
		source.masterSeriesInfo[46].vsPos = PlayerPrefs.GetInt("46VS");
		source.masterSeriesInfo[47].etat = PlayerPrefs.GetInt("47etat");
		source.masterSeriesInfo[47].playerRacePos = PlayerPrefs.GetInt("47pRP");
		source.masterSeriesInfo[47].vsPos = PlayerPrefs.GetInt("47VS");
		source.masterSeriesInfo[48].etat = PlayerPrefs.GetInt("48etat");
		source.masterSeriesInfo[48].playerRacePos = PlayerPrefs.GetInt("48pRP");
		source.masterSeriesInfo[48].vsPos = PlayerPrefs.GetInt("48VS");
		source.masterSeriesInfo[49].etat = PlayerPrefs.GetInt("49etat");
		source.masterSeriesInfo[49].playerRacePos = PlayerPrefs.GetInt("49pRP");
		source.masterSeriesInfo[49].vsPos = PlayerPrefs.GetInt("49VS");
		source.masterSeriesInfo[50].etat = PlayerPrefs.GetInt("50etat");
		source.masterSeriesInfo[50].playerRacePos = PlayerPrefs.GetInt("50pRP");
		source.masterSeriesInfo[50].vsPos = PlayerPrefs.GetInt("50VS");
		// Indexes 51 to 80 match the carnet 4 block of SavePlayAll. Entry 80 is the last one read,
		// so the table needs at least 81 entries.
		source.masterSeriesInfo[51].etat = PlayerPrefs.GetInt("51etat");
		source.masterSeriesInfo[51].playerRacePos = PlayerPrefs.GetInt("51pRP");
		source.masterSeriesInfo[51].vsPos = PlayerPrefs.GetInt("51VS");
		source.masterSeriesInfo[52].etat = PlayerPrefs.GetInt("52etat");
		source.masterSeriesInfo[52].playerRacePos = PlayerPrefs.GetInt("52pRP");
		source.masterSeriesInfo[52].vsPos = PlayerPrefs.GetInt("52VS");
		source.masterSeriesInfo[53].etat = PlayerPrefs.GetInt("53etat");
		source.masterSeriesInfo[53].playerRacePos = PlayerPrefs.GetInt("53pRP");
		source.masterSeriesInfo[53].vsPos = PlayerPrefs.GetInt("53VS");
		source.masterSeriesInfo[54].etat = PlayerPrefs.GetInt("54etat");
		source.masterSeriesInfo[54].playerRacePos = PlayerPrefs.GetInt("54pRP");
		source.masterSeriesInfo[54].vsPos = PlayerPrefs.GetInt("54VS");
		source.masterSeriesInfo[55].etat = PlayerPrefs.GetInt("55etat");
		source.masterSeriesInfo[55].playerRacePos = PlayerPrefs.GetInt("55pRP");
		source.masterSeriesInfo[55].vsPos = PlayerPrefs.GetInt("55VS");
		source.masterSeriesInfo[56].etat = PlayerPrefs.GetInt("56etat");
		source.masterSeriesInfo[56].playerRacePos = PlayerPrefs.GetInt("56pRP");
		source.masterSeriesInfo[56].vsPos = PlayerPrefs.GetInt("56VS");
		source.masterSeriesInfo[57].etat = PlayerPrefs.GetInt("57etat");
		source.masterSeriesInfo[57].playerRacePos = PlayerPrefs.GetInt("57pRP");
		source.masterSeriesInfo[57].vsPos = PlayerPrefs.GetInt("57VS");
		source.masterSeriesInfo[58].etat = PlayerPrefs.GetInt("58etat");
		source.masterSeriesInfo[58].playerRacePos = PlayerPrefs.GetInt("58pRP");
		source.masterSeriesInfo[58].vsPos = PlayerPrefs.GetInt("58VS");
		source.masterSeriesInfo[59].etat = PlayerPrefs.GetInt("59etat");
		source.masterSeriesInfo[59].playerRacePos = PlayerPrefs.GetInt("59pRP");
		source.masterSeriesInfo[59].vsPos = PlayerPrefs.GetInt("59VS");
		source.masterSeriesInfo[60].etat = PlayerPrefs.GetInt("60etat");
		source.masterSeriesInfo[60].playerRacePos = PlayerPrefs.GetInt("60pRP");
		source.masterSeriesInfo[60].vsPos = PlayerPrefs.GetInt("60VS");
		source.masterSeriesInfo[61].etat = PlayerPrefs.GetInt("61etat");
		source.masterSeriesInfo[61].playerRacePos = PlayerPrefs.GetInt("61pRP");
		source.masterSeriesInfo[61].vsPos = PlayerPrefs.GetInt("61VS");
		source.masterSeriesInfo[62].etat = PlayerPrefs.GetInt("62etat");
		source.masterSeriesInfo[62].playerRacePos = PlayerPrefs.GetInt("62pRP");
		source.masterSeriesInfo[62].vsPos = PlayerPrefs.GetInt("62VS");
		source.masterSeriesInfo[63].etat = PlayerPrefs.GetInt("63etat");
		source.masterSeriesInfo[63].playerRacePos = PlayerPrefs.GetInt("63pRP");
		source.masterSeriesInfo[63].vsPos = PlayerPrefs.GetInt("63VS");
		source.masterSeriesInfo[64].etat = PlayerPrefs.GetInt("64etat");
		source.masterSeriesInfo[64].playerRacePos = PlayerPrefs.GetInt("64pRP");
		source.masterSeriesInfo[64].vsPos = PlayerPrefs.GetInt("64VS");
		source.masterSeriesInfo[65].etat = PlayerPrefs.GetInt("65etat");
		source.masterSeriesInfo[65].playerRacePos = PlayerPrefs.GetInt("65pRP");
		source.masterSeriesInfo[65].vsPos = PlayerPrefs.GetInt("65VS");
		source.masterSeriesInfo[66].etat = PlayerPrefs.GetInt("66etat");
		source.masterSeriesInfo[66].playerRacePos = PlayerPrefs.GetInt("66pRP");
		source.masterSeriesInfo[66].vsPos = PlayerPrefs.GetInt("66VS");
		source.masterSeriesInfo[67].etat = PlayerPrefs.GetInt("67etat");
		source.masterSeriesInfo[67].playerRacePos = PlayerPrefs.GetInt("67pRP");
		source.masterSeriesInfo[67].vsPos = PlayerPrefs.GetInt("67VS");
		source.masterSeriesInfo[68].etat = PlayerPrefs.GetInt("68etat");
		source.masterSeriesInfo[68].playerRacePos = PlayerPrefs.GetInt("68pRP");
		source.masterSeriesInfo[68].vsPos = PlayerPrefs.GetInt("68VS");
		source.masterSeriesInfo[69].etat = PlayerPrefs.GetInt("69etat");
		source.masterSeriesInfo[69].playerRacePos = PlayerPrefs.GetInt("69pRP");
		source.masterSeriesInfo[69].vsPos = PlayerPrefs.GetInt("69VS");
		source.masterSeriesInfo[70].etat = PlayerPrefs.GetInt("70etat");
		source.masterSeriesInfo[70].playerRacePos = PlayerPrefs.GetInt("70pRP");
		source.masterSeriesInfo[70].vsPos = PlayerPrefs.GetInt("70VS");
		source.masterSeriesInfo[71].etat = PlayerPrefs.GetInt("71etat");
		source.masterSeriesInfo[71].playerRacePos = PlayerPrefs.GetInt("71pRP");
		source.masterSeriesInfo[71].vsPos = PlayerPrefs.GetInt("71VS");
		source.masterSeriesInfo[72].etat = PlayerPrefs.GetInt("72etat");
		source.masterSeriesInfo[72].playerRacePos = PlayerPrefs.GetInt("72pRP");
		source.masterSeriesInfo[72].vsPos = PlayerPrefs.GetInt("72VS");
		source.masterSeriesInfo[73].etat = PlayerPrefs.GetInt("73etat");
		source.masterSeriesInfo[73].playerRacePos = PlayerPrefs.GetInt("73pRP");
		source.masterSeriesInfo[73].vsPos = PlayerPrefs.GetInt("73VS");
		source.masterSeriesInfo[74].etat = PlayerPrefs.GetInt("74etat");
		source.masterSeriesInfo[74].playerRacePos = PlayerPrefs.GetInt("74pRP");
		source.masterSeriesInfo[74].vsPos = PlayerPrefs.GetInt("74VS");
		source.masterSeriesInfo[75].etat = PlayerPrefs.GetInt("75etat");
		source.masterSeriesInfo[75].playerRacePos = PlayerPrefs.GetInt("75pRP");
		source.masterSeriesInfo[75].vsPos = PlayerPrefs.GetInt("75VS");
		source.masterSeriesInfo[76].etat = PlayerPrefs.GetInt("76etat");
		source.masterSeriesInfo[76].playerRacePos = PlayerPrefs.GetInt("76pRP");
		source.masterSeriesInfo[76].vsPos = PlayerPrefs.GetInt("76VS");
		source.masterSeriesInfo[77].etat = PlayerPrefs.GetInt("77etat");
		source.masterSeriesInfo[77].playerRacePos = PlayerPrefs.GetInt("77pRP");
		source.masterSeriesInfo[77].vsPos = PlayerPrefs.GetInt("77VS");
		source.masterSeriesInfo[78].etat = PlayerPrefs.GetInt("78etat");
		source.masterSeriesInfo[78].playerRacePos = PlayerPrefs.GetInt("78pRP");
		source.masterSeriesInfo[78].vsPos = PlayerPrefs.GetInt("78VS");
		source.masterSeriesInfo[79].etat = PlayerPrefs.GetInt("79etat");
		source.masterSeriesInfo[79].playerRacePos = PlayerPrefs.GetInt("79pRP");
		source.masterSeriesInfo[79].vsPos = PlayerPrefs.GetInt("79VS");
		source.masterSeriesInfo[80].etat = PlayerPrefs.GetInt("80etat");
		source.masterSeriesInfo[80].playerRacePos = PlayerPrefs.GetInt("80pRP");
		source.masterSeriesInfo[80].vsPos = PlayerPrefs.GetInt("80VS");
	}
	
	/// <summary>
	/// Restores etatRec for all 81 master-series entries, 0 to 80, from keys named as the index
	/// followed by etatRec. Keeping it apart from LoadPlay lets a caller restore positions and
	/// states with or without these values. Like LoadPlay, it ignores masterS and needs at least 81
	/// entries, or it throws partway with the lower entries already replaced.
	/// </summary>
	public virtual void  LoadEtatRec() {
		// Example: entry 0 reads 0etatRec. Only SavePlay writes that key, and only when
		// currentCourseMS is 0 and masterS is set. Without such a call, GetInt returns 0 and entry
		// 0 gets an etatRec of 0.
		source.masterSeriesInfo[0].etatRec = PlayerPrefs.GetInt("0etatRec");
		source.masterSeriesInfo[1].etatRec = PlayerPrefs.GetInt("1etatRec");
		source.masterSeriesInfo[2].etatRec = PlayerPrefs.GetInt("2etatRec");
		source.masterSeriesInfo[3].etatRec = PlayerPrefs.GetInt("3etatRec");
		source.masterSeriesInfo[4].etatRec = PlayerPrefs.GetInt("4etatRec");
		source.masterSeriesInfo[5].etatRec = PlayerPrefs.GetInt("5etatRec");
		source.masterSeriesInfo[6].etatRec = PlayerPrefs.GetInt("6etatRec");
		source.masterSeriesInfo[7].etatRec = PlayerPrefs.GetInt("7etatRec");
		source.masterSeriesInfo[8].etatRec = PlayerPrefs.GetInt("8etatRec");
		source.masterSeriesInfo[9].etatRec = PlayerPrefs.GetInt("9etatRec");
		source.masterSeriesInfo[10].etatRec = PlayerPrefs.GetInt("10etatRec");
		source.masterSeriesInfo[11].etatRec = PlayerPrefs.GetInt("11etatRec");
		source.masterSeriesInfo[12].etatRec = PlayerPrefs.GetInt("12etatRec");
		source.masterSeriesInfo[13].etatRec = PlayerPrefs.GetInt("13etatRec");
		source.masterSeriesInfo[14].etatRec = PlayerPrefs.GetInt("14etatRec");
		source.masterSeriesInfo[15].etatRec = PlayerPrefs.GetInt("15etatRec");
		source.masterSeriesInfo[16].etatRec = PlayerPrefs.GetInt("16etatRec");
		source.masterSeriesInfo[17].etatRec = PlayerPrefs.GetInt("17etatRec");
		source.masterSeriesInfo[18].etatRec = PlayerPrefs.GetInt("18etatRec");
		source.masterSeriesInfo[19].etatRec = PlayerPrefs.GetInt("19etatRec");
		source.masterSeriesInfo[20].etatRec = PlayerPrefs.GetInt("20etatRec");
		source.masterSeriesInfo[21].etatRec = PlayerPrefs.GetInt("21etatRec");
		source.masterSeriesInfo[22].etatRec = PlayerPrefs.GetInt("22etatRec");
		source.masterSeriesInfo[23].etatRec = PlayerPrefs.GetInt("23etatRec");
		source.masterSeriesInfo[24].etatRec = PlayerPrefs.GetInt("24etatRec");
		source.masterSeriesInfo[25].etatRec = PlayerPrefs.GetInt("25etatRec");
		source.masterSeriesInfo[26].etatRec = PlayerPrefs.GetInt("26etatRec");
		source.masterSeriesInfo[27].etatRec = PlayerPrefs.GetInt("27etatRec");
		source.masterSeriesInfo[28].etatRec = PlayerPrefs.GetInt("28etatRec");
		source.masterSeriesInfo[29].etatRec = PlayerPrefs.GetInt("29etatRec");
		source.masterSeriesInfo[30].etatRec = PlayerPrefs.GetInt("30etatRec");
		source.masterSeriesInfo[31].etatRec = PlayerPrefs.GetInt("31etatRec");
		source.masterSeriesInfo[32].etatRec = PlayerPrefs.GetInt("32etatRec");
		source.masterSeriesInfo[33].etatRec = PlayerPrefs.GetInt("33etatRec");
		source.masterSeriesInfo[34].etatRec = PlayerPrefs.GetInt("34etatRec");
		source.masterSeriesInfo[35].etatRec = PlayerPrefs.GetInt("35etatRec");
		source.masterSeriesInfo[36].etatRec = PlayerPrefs.GetInt("36etatRec");
		source.masterSeriesInfo[37].etatRec = PlayerPrefs.GetInt("37etatRec");
		source.masterSeriesInfo[38].etatRec = PlayerPrefs.GetInt("38etatRec");
		source.masterSeriesInfo[39].etatRec = PlayerPrefs.GetInt("39etatRec");
		source.masterSeriesInfo[40].etatRec = PlayerPrefs.GetInt("40etatRec");
		source.masterSeriesInfo[41].etatRec = PlayerPrefs.GetInt("41etatRec");
		source.masterSeriesInfo[42].etatRec = PlayerPrefs.GetInt("42etatRec");
		source.masterSeriesInfo[43].etatRec = PlayerPrefs.GetInt("43etatRec");
		source.masterSeriesInfo[44].etatRec = PlayerPrefs.GetInt("44etatRec");
		source.masterSeriesInfo[45].etatRec = PlayerPrefs.GetInt("45etatRec");
		source.masterSeriesInfo[46].etatRec = PlayerPrefs.GetInt("46etatRec");
		source.masterSeriesInfo[47].etatRec = PlayerPrefs.GetInt("47etatRec");
		source.masterSeriesInfo[48].etatRec = PlayerPrefs.GetInt("48etatRec");
		source.masterSeriesInfo[49].etatRec = PlayerPrefs.GetInt("49etatRec");
		source.masterSeriesInfo[50].etatRec = PlayerPrefs.GetInt("50etatRec");
		source.masterSeriesInfo[51].etatRec = PlayerPrefs.GetInt("51etatRec");
		source.masterSeriesInfo[52].etatRec = PlayerPrefs.GetInt("52etatRec");
		source.masterSeriesInfo[53].etatRec = PlayerPrefs.GetInt("53etatRec");
		source.masterSeriesInfo[54].etatRec = PlayerPrefs.GetInt("54etatRec");
		source.masterSeriesInfo[55].etatRec = PlayerPrefs.GetInt("55etatRec");
		source.masterSeriesInfo[56].etatRec = PlayerPrefs.GetInt("56etatRec");
		source.masterSeriesInfo[57].etatRec = PlayerPrefs.GetInt("57etatRec");
		source.masterSeriesInfo[58].etatRec = PlayerPrefs.GetInt("58etatRec");
		source.masterSeriesInfo[59].etatRec = PlayerPrefs.GetInt("59etatRec");
		source.masterSeriesInfo[60].etatRec = PlayerPrefs.GetInt("60etatRec");
		source.masterSeriesInfo[61].etatRec = PlayerPrefs.GetInt("61etatRec");
		source.masterSeriesInfo[62].etatRec = PlayerPrefs.GetInt("62etatRec");
		source.masterSeriesInfo[63].etatRec = PlayerPrefs.GetInt("63etatRec");
		source.masterSeriesInfo[64].etatRec = PlayerPrefs.GetInt("64etatRec");
		source.masterSeriesInfo[65].etatRec = PlayerPrefs.GetInt("65etatRec");
		source.masterSeriesInfo[66].etatRec = PlayerPrefs.GetInt("66etatRec");
		source.masterSeriesInfo[67].etatRec = PlayerPrefs.GetInt("67etatRec");
		source.masterSeriesInfo[68].etatRec = PlayerPrefs.GetInt("68etatRec");
		source.masterSeriesInfo[69].etatRec = PlayerPrefs.GetInt("69etatRec");
		source.masterSeriesInfo[70].etatRec = PlayerPrefs.GetInt("70etatRec");
		source.masterSeriesInfo[71].etatRec = PlayerPrefs.GetInt("71etatRec");
		source.masterSeriesInfo[72].etatRec = PlayerPrefs.GetInt("72etatRec");
		source.masterSeriesInfo[73].etatRec = PlayerPrefs.GetInt("73etatRec");
		source.masterSeriesInfo[74].etatRec = PlayerPrefs.GetInt("74etatRec");
		source.masterSeriesInfo[75].etatRec = PlayerPrefs.GetInt("75etatRec");
		source.masterSeriesInfo[76].etatRec = PlayerPrefs.GetInt("76etatRec");
		source.masterSeriesInfo[77].etatRec = PlayerPrefs.GetInt("77etatRec");
		source.masterSeriesInfo[78].etatRec = PlayerPrefs.GetInt("78etatRec");
		source.masterSeriesInfo[79].etatRec = PlayerPrefs.GetInt("79etatRec");
		// The last key read is 80etatRec, the highest index SavePlay can write.
		source.masterSeriesInfo[80].etatRec = PlayerPrefs.GetInt("80etatRec");
	}
	
	
	// Save la position dans la course en question seulement
	public virtual void  SavePlPos() {
		
		// Unlike SavePos and SavePlay, this method does not check regulier, so it stores the
		// regular position even while only the master series is active. The lines are separate ifs
		// rather than an else-if chain, so all 26 comparisons run. currentCourse does not change
		// between them, so at most one matches.
		if (source.currentCourse == 0) PlayerPrefs.SetInt("0playerPos", source.raceInfo[0].playerPos);
		// Example: with currentCourse 1 the first test fails, this one writes 1playerPos, and the
		// remaining 24 tests still run but match nothing.
		if (source.currentCourse == 1) PlayerPrefs.SetInt("1playerPos", source.raceInfo[1].playerPos);
		if (source.currentCourse == 2) PlayerPrefs.SetInt("2playerPos", source.raceInfo[2].playerPos);
		if (source.currentCourse == 3) PlayerPrefs.SetInt("3playerPos", source.raceInfo[3].playerPos);
		if (source.currentCourse == 4) PlayerPrefs.SetInt("4playerPos", source.raceInfo[4].playerPos);
		if (source.currentCourse == 5) PlayerPrefs.SetInt("5playerPos", source.raceInfo[5].playerPos);
		if (source.currentCourse == 6) PlayerPrefs.SetInt("6playerPos", source.raceInfo[6].playerPos);
		if (source.currentCourse == 7) PlayerPrefs.SetInt("7playerPos", source.raceInfo[7].playerPos);
		if (source.currentCourse == 8) PlayerPrefs.SetInt("8playerPos", source.raceInfo[8].playerPos);
		if (source.currentCourse == 9) PlayerPrefs.SetInt("9playerPos", source.raceInfo[9].playerPos);
		if (source.currentCourse == 10) PlayerPrefs.SetInt("10playerPos", source.raceInfo[10].playerPos);
		if (source.currentCourse == 11) PlayerPrefs.SetInt("11playerPos", source.raceInfo[11].playerPos);
		if (source.currentCourse == 12) PlayerPrefs.SetInt("12playerPos", source.raceInfo[12].playerPos);
		if (source.currentCourse == 13) PlayerPrefs.SetInt("13playerPos", source.raceInfo[13].playerPos);
		if (source.currentCourse == 14) PlayerPrefs.SetInt("14playerPos", source.raceInfo[14].playerPos);
		if (source.currentCourse == 15) PlayerPrefs.SetInt("15playerPos", source.raceInfo[15].playerPos);
		if (source.currentCourse == 16) PlayerPrefs.SetInt("16playerPos", source.raceInfo[16].playerPos);
		if (source.currentCourse == 17) PlayerPrefs.SetInt("17playerPos", source.raceInfo[17].playerPos);
		if (source.currentCourse == 18) PlayerPrefs.SetInt("18playerPos", source.raceInfo[18].playerPos);
		if (source.currentCourse == 19) PlayerPrefs.SetInt("19playerPos", source.raceInfo[19].playerPos);
		if (source.currentCourse == 20) PlayerPrefs.SetInt("20playerPos", source.raceInfo[20].playerPos);
		if (source.currentCourse == 21) PlayerPrefs.SetInt("21playerPos", source.raceInfo[21].playerPos);
		if (source.currentCourse == 22) PlayerPrefs.SetInt("22playerPos", source.raceInfo[22].playerPos);
		if (source.currentCourse == 23) PlayerPrefs.SetInt("23playerPos", source.raceInfo[23].playerPos);
		if (source.currentCourse == 24) PlayerPrefs.SetInt("24playerPos", source.raceInfo[24].playerPos);
		// An index outside 0 to 25 matches none of the tests and the method returns without
		// writing. raceInfo is only indexed inside a matching test, so such an index cannot throw
		// here.
		if (source.currentCourse == 25) PlayerPrefs.SetInt("25playerPos", source.raceInfo[25].playerPos);
		
	}
	
	//Save xpPoints
	public virtual void  SaveXpPoints() {
		// Performs the same single write as SaveXP under the same xpPoints key, so the two are
		// interchangeable and the last call wins.
		PlayerPrefs.SetInt("xpPoints", infoP.xpPoints);
	}
	
	
	/// <summary>
	/// Main has an empty body; calling it changes no state and writes no key.
	/// </summary>
	public virtual void  Main() {
	}
}
