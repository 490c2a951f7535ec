/*
 * achatPub sets infoP.pubShow to 1, calls quit.pubOUT, and disables butPub's Button so it cannot
 * be clicked again.
 */
using UnityEngine;
using UnityEngine.UI;

public class sysPayePub : MonoBehaviour {

	public int achat;
	public infoPlayer infoP;
	public QuitSysRace quit;
	public GameObject butPub;
	
	public void Start () {	
	}
	
	public virtual void achatPub(){
		infoP.pubShow = 1;
		quit.pubOUT();
		LockBut();
	}
	
	public virtual void LockBut(){
		butPub.GetComponent<Button>().interactable = false;
	}
	
	public void Main (){}
}
