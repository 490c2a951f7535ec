/*
 * A chase camera. In LateUpdate it eases its yaw toward the car's heading and its height toward
 * the car's height plus an offset, sits distance units behind along that yaw, and looks at the
 * car. FixedUpdate records the car's yaw and widens the field of view with speed, scaled by
 * zoomRatioFact. zoomRatioFact rises at zoomRatio until it reaches zoomMax. returnSet then waits
 * timeMax and sets a negative rate that shrinks it back to its 0.2 floor.
 */
using UnityEngine;
using System.Collections;
 
 [System.Serializable]
 public class CarcameraScript : MonoBehaviour {
     
     public Transform car;
     public float distance = 6.4f;
   public float height = 1.4f;
    public float rotationDamping = 3.0f;
    public float heightDamping = 2.0f;
    public float zoomRatio = 0.5f;
    public float defaultFov = 60f;

    private Vector3 rotationVector;

    public float zoomRatioFact;

    public float zoomMax;
    public float timeMax;
     
     void Start () {
         // The zoom rate starts at zero, so zoomRatioFact changes only once zoomRatio is set
         // elsewhere.
         zoomRatio = 0;
     }
     
      void LateUpdate () {
         
         float wantedAngle = rotationVector.y;
         float wantedHeight = car.position.y + height;
         
         float myAngle = transform.eulerAngles.y;
         float myHeight = transform.position.y;
     
         // Each frame closes rotationDamping * deltaTime of the gap. Example: 3 at 0.016 s closes
         // about 4.8 percent.
         myAngle = Mathf.LerpAngle (myAngle, wantedAngle, rotationDamping * Time.deltaTime);
         myHeight = Mathf.Lerp (myHeight, wantedHeight, heightDamping * Time.deltaTime);
         
         Quaternion currentRotation = Quaternion.Euler (0, myAngle, 0);
         
         transform.position = car.position;
         transform.position -= currentRotation * Vector3.forward * distance;
         
         Vector3 finallP = transform.position;
         finallP.y = myHeight;
         transform.position = finallP;
         
         transform.LookAt (car);
         
     }
     
     void FixedUpdate ()
     {

        zoomRatioFact += zoomRatio * Time.deltaTime;

        if(zoomRatioFact >= zoomMax)
        {
        zoomRatioFact = zoomMax;
        zoomRatio = 0;
        
       
        StartCoroutine(returnSet());
        }
        
                  

        if(zoomRatioFact <= 0.2f)
        {
        zoomRatioFact = 0.2f;
       zoomRatio = 0;
        }

        
         // Both branches assign the car's yaw.
         if(car.InverseTransformDirection(car.GetComponent<Rigidbody>().velocity).z < 0.5f)
             rotationVector.y = car.eulerAngles.y;
         else
             rotationVector.y = car.eulerAngles.y;
         
         float acc = car.GetComponent<Rigidbody>().velocity.magnitude;         
        // Example: 30 m/s with zoomRatioFact 0.2 gives 60 + 6 = 66 degrees.
        GetComponent<Camera>().fieldOfView = defaultFov + acc * zoomRatioFact;
      
     }   

    public IEnumerator returnSet()
    {
    yield return new WaitForSeconds(timeMax);

    zoomRatio = -0.075f;

    }

     
 }
