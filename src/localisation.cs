/*
 * ScriptableObject that groups UI text into nested serializable classes, each field a List<string>
 * of entries. Every group field is created with an instance and every list starts empty, so a
 * fresh asset has no null groups but no text either; the strings come from data saved in the
 * asset. It has no methods, and nothing here reads langue or indexes the lists.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
[SerializeField]
public partial class localisation : ScriptableObject
{

    /// <summary>
    /// Starts at 0; no code here bounds it, so any use of it as a list index needs each list to
    /// hold that many entries.
    /// </summary>
    public int langue =0;

    [Serializable]
    public partial class locGeneral
    {
        /// <summary>
        /// Indexing past the end of any of these lists throws ArgumentOutOfRangeException, so each
        /// one must be filled before it is read.
        /// </summary>
        public List<string> locRetour = new List<string>();

        public List<string> locOUI = new List<string>();

        public List<string> locNON = new List<string>();

        public List<string> locNext = new List<string>();

        public List<string> locStart = new List<string>();
        
        public List<string> locPOS1 = new List<string>();

        public List<string> locPOS2 = new List<string>();

        public List<string> locCourse = new List<string>();
    }

    /// <summary>
    /// Unity stores data under field names, so renaming this or any list field below drops the
    /// strings saved in the asset unless the old name is mapped with FormerlySerializedAs.
    /// </summary>
    [SerializeField]
    public locGeneral locTextGeneral = new locGeneral();
    
    [Serializable]
    public partial class locPanelProfil
    {
        /// <summary>
        /// Each list here is independent: nothing in this class keeps the sixteen lists the same
        /// length, so one can hold fewer entries than its neighbours.
        /// </summary>
        public List<string> locPrenom = new List<string>();

        public List<string> locInputPrenom = new List<string>();

        public List<string> locNom = new List<string>();

        public List<string> locInputNom = new List<string>();

        public List<string> locCouleur = new List<string>();

        public List<string> locRecommencer = new List<string>();

        public List<string> locTextIntro1 = new List<string>();

        public List<string> locTextIntro2 = new List<string>();

        public List<string> locTextIntro3 = new List<string>();

        public List<string> locTextIndicStart = new List<string>();

        public List<string> locTextTitre1 = new List<string>();

        public List<string> locTextTitre2 = new List<string>();

        public List<string> locCategories = new List<string>();

        public List<string> locUpdate = new List<string>();

        public List<string> locTextInstBut = new List<string>();

        public List<string> locVSmode = new List<string>();
        
        
        
    }

    /// <summary>
    /// Created here, like every group, so its lists can be reached without a null check on a new
    /// asset.
    /// </summary>
    [SerializeField]
    public locPanelProfil locTextPanProfil = new locPanelProfil();
    
    [Serializable]
    public partial class locPanelVille
    {
        /// <summary>
        /// A single-list group; adding more lists here keeps existing saved entries, since Unity
        /// matches data by field name.
        /// </summary>
        public List<string> locIndicVille1 = new List<string>();
        
    }

    [SerializeField]
    public locPanelVille locTextPanVille = new locPanelVille();
    
    [Serializable]
    public partial class locPanelStat
    {
        /// <summary>
        /// Thirteen lists; reordering them in the source does not disturb saved entries, which
        /// Unity matches by name rather than position.
        /// </summary>
        public List<string> locTitreStatQ = new List<string>();

        public List<string> locTitreStatR = new List<string>();

        public List<string> locTourStat = new List<string>();

        public List<string> locCompStat = new List<string>();

        public List<string> locTempsStat = new List<string>();

        public List<string> locTitreTableau = new List<string>();

        public List<string> locTitreResume = new List<string>();

        public List<string> locIndicationStat1 = new List<string>();

        public List<string> locIndicationStat2 = new List<string>();

        public List<string> locIndicationStat3 = new List<string>();

        public List<string> locIndicationStat4 = new List<string>();

	    public List<string> locReussite = new List<string>();

	    public List<string> locVitesse = new List<string>();
    }

    /// <summary>
    /// A public field is serialized anyway; SerializeField here only restates that.
    /// </summary>
    [SerializeField]
    public locPanelStat locTextPanStat = new locPanelStat();
    
    [Serializable]
    public partial class locPanelAch
    {
        /// <summary>
        /// Five lists; an entry added to one of them in the inspector is not mirrored into the
        /// others.
        /// </summary>
        public List<string> locTitreAch = new List<string>();

        public List<string> locXpPoints = new List<string>();
        
        public List<string> locBonRep = new List<string>();

        public List<string> locXPpointCourse = new List<string>();

        public List<string> locBonPos = new List<string>();
    }

    [SerializeField]
    public locPanelAch locTextPanAch = new locPanelAch();
    
    [Serializable]
    public partial class locPanelQuit
    {
        public List<string> locQuitterText = new List<string>();

        public List<string> locTextNG = new List<string>();

        public List<string> locRestartP = new List<string>();

        public List<string> locRestartL = new List<string>();

        public List<string> locQuitterT = new List<string>();

        public List<string> locQuitterP = new List<string>();

        public List<string> locQuitterMenu = new List<string>();

        public List<string> locXP = new List<string>();

        public List<string> locAds = new List<string>();
    }

    /// <summary>
    /// Holds nine lists; a list added later loads as an empty list in assets saved before it, so
    /// its entries must be filled before use.
    /// </summary>
    [SerializeField]
    public locPanelQuit locTextPanQuit = new locPanelQuit();
    
    [Serializable]
    public partial class locMenuGen
    {
        /// <summary>
        /// Three numbered lists, locMenuInstruct0 to locMenuInstruct2, kept as separate fields like
        /// the numbered tutorial groups further down.
        /// </summary>
        public List<string> locMenuInstruct0 = new List<string>();

        public List<string> locMenuInstruct1 = new List<string>();

        public List<string> locMenuInstruct2 = new List<string>();
    }

    [SerializeField]
    public locMenuGen locTextMenuGen = new locMenuGen();
    
    [Serializable]
    public partial class locMaster 
    {
        /// <summary>
        /// Four lists; this nested class is a different type from the master ScriptableObject and
        /// shares no data with it.
        /// </summary>
        public List<string> locQuart = new List<string>();

        public List<string> locDemi = new List<string>();

        public List<string> locFinal = new List<string>();

        public List<string> locMSInst = new List<string>();
    }

    [SerializeField]
    public locMaster locTextMaster = new locMaster();

    [Serializable]
    public partial class locRegTutorial 
    {
        public List<string> locRInd0 = new List<string>();

        public List<string> locRInd1 = new List<string>();

        public List<string> locRInd2 = new List<string>();

        public List<string> locRInd3 = new List<string>();

        public List<string> locRInd4 = new List<string>();

        public List<string> locRInd5 = new List<string>();

        public List<string> locRInd6 = new List<string>();

        public List<string> locRInd7 = new List<string>();
    }

    /// <summary>
    /// Eight numbered lists, locRInd0 to locRInd7; being separate fields, they can't be reached by
    /// a numeric step index without code that maps each number to a field.
    /// </summary>
    [SerializeField]
    public locRegTutorial locREGTut = new locRegTutorial();
    
    [Serializable]
    public partial class locMSTutorial  
    {
        public List<string> locInd0 = new List<string>();

        public List<string> locInd1 = new List<string>();

        public List<string> locInd2 = new List<string>();

        public List<string> locInd3 = new List<string>();

        public List<string> locInd4 = new List<string>();

        public List<string> locInd5 = new List<string>();
    }
       
    /// <summary>
    /// Six numbered lists, locInd0 to locInd5, in the same pattern as the group above.
    /// </summary>
    [SerializeField]
    public locMSTutorial locMSTut = new locMSTutorial();
    
    [Serializable]
    public partial class locCredits
    {
        /// <summary>
        /// Twelve lists, each serialized on its own under its field name.
        /// </summary>
        public List<string> locIdees = new List<string>();

        public List<string> locConception = new List<string>();

        public List<string> locAide = new List<string>();

        public List<string> locCorrection = new List<string>();

        public List<string> locTraduction = new List<string>();

        public List<string> locDomaine = new List<string>();

        public List<string> locImagesModifs = new List<string>();

        public List<string> locCreation = new List<string>();

        public List<string> locSonC = new List<string>();

        public List<string> locMusique = new List<string>();

        public List<string> locRemerciements = new List<string>();

        public List<string> locVisite = new List<string>();
    }

    [SerializeField]
    public locCredits locTextCredits = new locCredits();
    
    [Serializable]
    public partial class locCadeau 
    {
        public List<string> locCad1 = new List<string>();

        public List<string> locCad2 = new List<string>();

        public List<string> locCad3 = new List<string>();
    }

    /// <summary>
    /// Three numbered lists, locCad1 to locCad3, numbered from 1 unlike the tutorial groups, which
    /// start at 0.
    /// </summary>
    [SerializeField]
    public locCadeau locTextCadeau = new locCadeau();

    
    [Serializable]
    public partial class locRegles
    {
        public List<string> locDrapInfo = new List<string>();

        public List<string> locVSinfo = new List<string>();

        public List<string> locApprentInfo = new List<string>();

        public List<string> locResInfo = new List<string>();

        public List<string> locEtiqInfo = new List<string>();

        public List<string> locSettingsInfo = new List<string>();

        public List<string> locEtoilesInfo = new List<string>();

        public List<string> locChangInfo = new List<string>();

        public List<string> locCalenInfo = new List<string>();

        public List<string> locBonusInfo = new List<string>();

        public List<string> locFreinInfo = new List<string>();

        public List<string> locRegleTitre = new List<string>();

        public List<string> locSavoir = new List<string>();

        public List<string> locMath = new List<string>();

        public List<string> locArts = new List<string>();

        public List<string> locGeo = new List<string>();

        public List<string> locHist = new List<string>();

        public List<string> locSciences = new List<string>();

        public List<string> locCouleurs = new List<string>();

        public List<string> locRep = new List<string>();

        public List<string> locDernier = new List<string>();

        public List<string> locChoixMode = new List<string>();

        public List<string> locApprentMode = new List<string>();

        public List<string> locAppareil = new List<string>();

        public List<string> locDepApprent = new List<string>();
    }

    /// <summary>
    /// The largest group, with twenty-five lists; as with the others, each starts empty until the
    /// asset supplies its entries.
    /// </summary>
    [SerializeField]
    public locRegles locTextRegles = new locRegles();




    
}
