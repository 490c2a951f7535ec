using UnityEngine;

/// <summary>
/// Takes the ads out of the race once they are paid for.
/// </summary>
public class QuitSysRace : MonoBehaviour {

	public infoPlayer infoP;
	public GameObject pub;

	/// <summary>
	/// Stores pubShow under "pub", the key saveLoad.LoadInfoPlayer reads, and hides the ad.
	/// </summary>
	public virtual void pubOUT () {
		PlayerPrefs.SetInt("pub", infoP.pubShow);
		pub.SetActive(false);
	}
}
