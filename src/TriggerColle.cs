/*
 * While any non-Terrain collider is inside, this applies a fixed lateral offset to the car and
 * freezes its drift rates; it restores them on exit.
 */
using UnityEngine;

public class TriggerColle : MonoBehaviour
{

public GameObject car;
public float valeurDcolle;

private float tmpCourbe;
private float tmppCorde;

void OnTriggerEnter(Collider coll)
{
    if(coll.CompareTag("Terrain")) return;
    
    car.GetComponent<CarScript>().valeurColle = valeurDcolle;
   
    // Only one saved pair exists, so overlapping entries overwrite the saved values.
    tmpCourbe = car.GetComponentInParent<CarScript>().courbe;
    car.GetComponentInParent<CarScript>().courbe = 0;

    tmppCorde = car.GetComponentInParent<CarScript>().pCorde;
    car.GetComponentInParent<CarScript>().pCorde = 0;
}

void OnTriggerExit(Collider coll)
{
    if(coll.CompareTag("Terrain")) return;
    
    car.GetComponent<CarScript>().valeurColle = 0;   
    car.GetComponentInParent<CarScript>().courbe = tmpCourbe;
    car.GetComponentInParent<CarScript>().pCorde = tmppCorde;   
}
}
