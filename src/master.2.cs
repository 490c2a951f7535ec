/*
 * ScriptableObject holding shared race state with no methods: mode flags, current course indices,
 * per-course player positions, master-series records and time and shift lists. BrakeM reads
 * masterS and vsMode to choose an opponent's finish time, and uiCircuitSel writes the flags and
 * course indices.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
[SerializeField]
public partial class master : ScriptableObject 
{
    
    public int currentCourse = 0;

    public int currentCourseMS = 0;

    public bool regulier = false;

    /// <summary>
    /// With masterS true and vsMode false, BrakeM adds a shuffled offset to an opponent's time;
    /// with both true it uses the raw clock.
    /// </summary>
    public bool masterS = false;

    public bool restart = false;

    public bool returnFromRace = false;

    public bool vsMode = false;

    public bool pMode = false;

    public List<float> ordre = new List<float>();

    public List<string> nomsListe = new List<string>();

    public List<int> gShift = new List<int>();

    public List<float> tShift = new List<float>();

    public List<float> dShift = new List<float>();

    public float tmpPL1;

    public float tmpPL2;

    [Serializable]
    public partial class CourseInfo {
        public int playerPos = 0;
    }

    [SerializeField]
    public List<CourseInfo> raceInfo;

    [Serializable]
    public partial class masterSInfo 
    {
        public int etat =0;

        public int etatRec = 0;

        public int playerRacePos = 0;

        public int vsPos = 0;

        public int opposant =0;
        
        public List<int> rivaux = new List<int>();

        public List<int> namesList = new List<int>();
    }

    [SerializeField]
    public List<masterSInfo> masterSeriesInfo;

    public List<float> tempsToListe = new List<float>();

    public List<float> tempsToListeQ = new List<float>();
    
    public List<float> tempsListeR = new List<float>();

    public List<int> mauvaiseRep = new List<int>();


}
