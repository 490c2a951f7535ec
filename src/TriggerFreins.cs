/*
 * While another collider stays in range, this computes a proximity factor and a side value from
 * the relative speed, lane offset and braking of the two cars, then runs the car's AI step once
 * more.
 */
using UnityEngine;

public class TriggerFreins : MonoBehaviour
{
public GameObject car;
public float distance;
public float modif;

	public int side = 0;
	

void OnTriggerExit(Collider coll)
{
	// side is cleared only when a car-tagged collider leaves.
	if(coll.CompareTag("Ennemi") || coll.CompareTag("Player") || coll.CompareTag("Opposant"))
	side = 0;
}

void OnTriggerStay(Collider coll)
{
		CarScript myCar = car.GetComponentInParent<CarScript>();
		CarScript otCar = coll.GetComponentInParent<CarScript>();

        if(coll.CompareTag("Terrain") || coll.CompareTag("UI")) return;
		 
		 var vel = coll.GetComponent<Rigidbody>().velocity;
		 var velPlayer = car.GetComponent<Rigidbody>().velocity;

        distance = Vector3.Distance(car.transform.position, coll.transform.position);
		// Example: 30 units gives 0.6; beyond 75 units the factor turns negative.
		modif = 1-distance/75;
		
		// Later checks override earlier ones, so the last condition that holds wins. For example,
		// a faster other car that is not braking always yields -1.
		if (otCar.forceM >= myCar.forceM)
		side = -1;
        if(otCar.brakePower > 0)
		side = 1;

        if(myCar.forceM >= 0.1f)
		side = -1;

		
		if(otCar.currentSpeed >= myCar.currentSpeed)
		side = 1;
			
		
			if(otCar.currentSpeed >=  myCar.currentSpeed && otCar.forceM >= myCar.forceM)
			side = -1;
			
if(otCar.currentSpeed >=  myCar.currentSpeed && otCar.brakePower == 0)
			side = -1;

		Debug.DrawLine(car.transform.position, coll.transform.position, Color.red);
		
		
car.GetComponentInParent<CarScript>().AI();
}

 public virtual GameObject GetClosestObject(string tag)
    {
        GameObject[] objects = GameObject.FindGameObjectsWithTag(tag);
        GameObject closest = null;
       
        foreach( GameObject obj in objects)
        {
            // A linear search with <=, so on a tie the later object wins; it returns null if no
            // object has the tag.
            if (!closest) closest = obj;
            
            if (Vector3.Distance(this.transform.position, obj.transform.position) <= Vector3.Distance(this.transform.position, closest.transform.position)) closest = obj;
        }
        return closest;
    }

}
