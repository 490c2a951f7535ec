/*
 * Counts laps for cars tagged Player or Opposant as they pass through this trigger. On entry, laps
 * raises the car's currentCarTour, up to 3, before exit handling reads it. On exit, the player's
 * first lap reveals the race UI, turns off its AI flags and asks for the gear mode. A car that
 * reaches the finishing lap is stopped, its time is recorded and checkT is raised. The race stops
 * when checkT reaches 2. In pMode the player's finishing lap becomes 999, so only opponents can
 * finish.
 */
using UnityEngine;


public class Laptime : MonoBehaviour
{
public UI_elements ui;
public master source;
public raceManager raceM;


void OnTriggerEnter(Collider coll)
{
    if(coll.CompareTag("Player"))
	laps(coll);

    if(coll.CompareTag("Opposant"))
	laps(coll);
}

public Gears_Quest_Script gears;

public int checkT = 0;

void OnTriggerExit(Collider coll)
{
  int podium = 3;

  if(source.pMode == true)
  podium = 999;

	 if(coll.CompareTag("Player"))
	 {

     // The collider sits under the car, so CarScript is looked up on its parents.
     if(coll.GetComponentInParent<CarScript>().currentCarTour == 1)
	  {
      ui.TextPret.enabled = false;
      ui.pModeT.SetActive(false);
	  raceM.temps = 0;
      raceM.hideStuff[4].SetActive(false);
      raceM.hideStuff[16].SetActive(true);
      raceM.hideStuff[15].SetActive(true);
      raceM.hideStuff[7].SetActive(true);
      raceM.hideStuff[9].SetActive(true);
      raceM.cirPubOFF.SetActive(true);
      coll.GetComponentInParent<CarScript>().aIQualf = false;
      coll.GetComponentInParent<CarScript>().AIon = false;
      StartCoroutine(gears.gearModeQuestion(0.05f));
      gears.boutChange.SetActive(true);
      ui.showTime = true;
      }
	  if(coll.GetComponentInParent<CarScript>().currentCarTour == podium)
	  {
	  checkT = checkT + 1;
      raceM.hideStuff[9].SetActive(true);
      raceM.hideStuff[10].SetActive(true);
      raceM.hideStuff[11].SetActive(true);
      raceM.hideStuff[12].SetActive(true);
        StartStopRace();
        coll.GetComponentInParent<CarScript>().VoitureStop();
		coll.GetComponentInParent<CarScript>().finalTime = raceM.temps;
	  }

      if(source.pMode != true)
      {
	  raceM.infoCurRace();   
      ui.Laptime();
      ui.tours();
      }
	  }  

      if(coll.CompareTag("Opposant"))
      {
		

	   if(coll.GetComponentInParent<CarScript>().currentCarTour == 3)
	  {
	  checkT = checkT + 1;
      StartStopRace();
        coll.GetComponentInParent<CarScript>().VoitureStop();
		coll.GetComponentInParent<CarScript>().finalTime = raceM.temps;
	  }

	  }

}

public virtual void StartStopRace()
{
    // Reached only through a finish, so the race stops when the second car finishes.
    if(checkT == 2)
	  StartCoroutine(raceM.StopRace());
      
}

public virtual void laps(Collider coll)
{
    // Example: entering at 2 gives 3; at 3 the count no longer rises.
    if(coll.GetComponentInParent<CarScript>().currentCarTour <= 2)
    coll.GetComponentInParent<CarScript>().currentCarTour = coll.GetComponentInParent<CarScript>().currentCarTour + 1;
    
}
}
