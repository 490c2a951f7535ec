/*
 * ScriptableObject data holder with no methods: raceInfo keeps per-course entries, each CourseInfo
 * carrying strings, flags, a lap count, four float lists and an Arc of six integers, beside name,
 * sprite-number and sprite lists. It is a separate type from the lowercase master, whose nested
 * CourseInfo is a different class.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[Serializable]
public partial class Master : ScriptableObject
{
    public int currentCourse = 0;

    public bool returnFromRace = false;

    [Serializable]
    public partial class Arc
    {
        public int artP;

        public int mathP;

        public int orthoP;

        public int sciencesP;

        public int histoireP;

        public int geoP;
    }

    [Serializable]
    public partial class CourseInfo
    {
        [SerializeField]
        public string nomTitre;

        [SerializeField]
        public string nomVille;


        [SerializeField]
        public string tempsQ;

        [SerializeField]
        public bool block;

        [SerializeField]
        public string nomPays;

        [SerializeField]
        public int nbTours;

        [SerializeField]
        public bool qualif;

        [SerializeField]
        public bool race;

        
        /// <summary>
        /// Unlike its neighbours this list has no SerializeField, but as a public field of a
        /// Serializable class Unity still serializes it.
        /// </summary>
        public List<float> tempsToListeQ = new List<float>();
        [SerializeField]
        public List<float> tempsToListeR = new List<float>();
        [SerializeField]
        public List<float> tempsListeQ = new List<float>();
        [SerializeField]
        public List<float> tempsListeR = new List<float>();

        [SerializeField]
        public Arc ach;

        /// <summary>
        /// A UnityEvent, so listeners set in the inspector are saved with the asset and run when it
        /// is invoked.
        /// </summary>
        public UnityEngine.UI.Button.ButtonClickedEvent load;
    }
    
    [Serializable]
    public partial class courseData
    {
        [SerializeField]
        public float enTempsQ;

        [SerializeField]
        public int PosQ;
        [SerializeField]
        public int enTempsR;
    }
    public List<string> nomsListe = new List<string>();
    public List< int> numbSpriteListe = new List<int>();
    public List<Sprite> paysSprite = new List<Sprite>();    
    [SerializeField]
    public List<CourseInfo> raceInfo;
}
