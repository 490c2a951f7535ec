/*
 * ScriptableObject holding player profile values as plain public fields with no logic; Unity
 * serializes them into the asset, and pubShow starts at 0 while every other field takes its type's
 * default.
 */
using System;
using UnityEngine;

[Serializable]
[SerializeField]
public partial class infoPlayer : ScriptableObject
{
    public int pubShow = 0;

    public string prenomPL;

    public bool preVide;

    public string nomPL;

    public bool nomVide;

    public int couleur;

    public int xpPoints;

    public int orPos;

    public int argPos;

    public int cielNB;

    public int bgNB;

    public string prenom2;

    public bool preV2;

    public string nom2;

    public bool nomV2;

    public bool interXp;

    public bool startText;

	public int indSciences;

	public int indArts;

	public int indHist;

	public int indGeo;

	public int etoiles;
}
