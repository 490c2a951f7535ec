/*
 * Drives a car along a node path using WheelColliders and a lane-keeping steering model. Each
 * physics step, FixedUpdate runs a fixed chain: wheel visuals, lane decisions, target offset,
 * brakes and motor, a crossing line through a lookahead point, steering, placing the steering
 * target, then integrating the lateral offsets. forceM drifts at rate courbe between limiteMin and
 * limiteMax. AI adds valeurColle and corde to it to get TforceM, which picks where the target
 * carotte sits on the crossing line. Gear changes are driven by timers, not speed, and each gear
 * sets the motor torque from GearRatio.
 */
using UnityEngine;
using System.Collections;

public class CarScript : MonoBehaviour
{

    /// <summary>
    /// Each of these flags that is set adds a call to RPMAI in TimeGear; LapTime clears both on the
    /// player's first lap.
    /// </summary>
    public bool AIon = false;
    public bool aIQualf = false;
    /// <summary>
    /// When set, Awake and RPMauto take gears and drag from the shift lists in source, stepped by
    /// indexG.
    /// </summary>
    public bool automatic;
    public float finalTime;
    public int currentCarTour;
    /// <summary>
    /// Incremented once for each node passed in UpdateDum.
    /// </summary>
    public int carPos;
    /// <summary>
    /// Index of the node the current segment starts from; UpdateDum advances it and resets it to 0
    /// at the last node.
    /// </summary>
    public int currentPathObj = 0;
    public automaticPATH path;

    public AudioSource sonGear;
    public AudioSource sonDownShift;

    //references

    public master source;
    /// <summary>
    /// dummyPosRef is the lookahead point and carotte the steering target; Awake creates either one
    /// if it is unassigned.
    /// </summary>
    public Transform dummyPosRef;
    public Transform carotte;
    public GameObject phares;

    public WheelCollider wheelFL;
    public WheelCollider wheelFR;
    public WheelCollider wheelRL;
    public WheelCollider wheelRR;

    public Transform LFWheelTransform;
    public Transform RFWheelTransform;

    /// <summary>
    /// Wheel meshes in the order FL, FR, RL, RR, as VisuelRoues rotates them.
    /// </summary>
    public Transform[] wheelTransform = new Transform[4];
    private Vector3 length;
    private Vector3 lengthMov;


    private float newSteer;

    private Vector3 centerOfMass = new Vector3(0, -1, 0);

       //variables
    private float maxSteer = 20;
    
    
    public float maxTorque = 0;


    public float currentSpeed;
    public float brakePower = 0;


    /// <summary>
    /// Read as motor torque per gear: gear n uses index n-1, so gears 1 to 6 need six entries.
    /// </summary>
    public float[] GearRatio;
    public int currentGear = 1;
    /// <summary>
    /// Accumulates seconds since the last shift; it is a timer, not an engine speed.
    /// </summary>
    public float EngineRPM;
    public float EngineSon = 1000;

    private Vector3 newPoint;
    private Vector3 newPoint2;

   
    /// <summary>
    /// courbe is the rate per second that MultipleF adds to forceM: positive values move toward
    /// newPoint2, negative ones toward newPoint. corde is integrated from pCorde and kept within
    /// -0.15 to 0.7.
    /// </summary>
    public float courbe = -1f, corde = -0.5f;

    /// <summary>
    /// Lateral position as a fraction of the 32-unit crossing line: 0 at newPoint, 1 at newPoint2.
    /// </summary>
    public float forceM;

    /// <summary>
    /// forceM plus valeurColle and corde, clamped to vIN..vOUT; used as the lerp factor that places
    /// carotte.
    /// </summary>
    public float TforceM;
    public float limiteMax;
    public float limiteMin;


    /// <summary>
    /// Current lane, 1 to 3, matching ligneIN, ligneCentre and ligneOUT.
    /// </summary>
    public int lignePos;

    public bool obstacleIN;
    public bool move;
    public bool retourLigne;
    public bool inL;
    public bool outL;

    /// <summary>
    /// As fractions of the 32-unit line, ligneIN is 1.6 units from newPoint and ligneOUT is 19.2.
    /// </summary>
    private float ligneIN = 0.05f;
    private float ligneCentre = 0.2f;
    private float ligneOUT = 0.6f;

    public float valeurColle;
    /// <summary>
    /// Counts nodes passed since the last obstacle: Direction resets it to 3, UpdateDum lowers it
    /// by one per node, and AI acts at 2 and at 0 or below.
    /// </summary>
    public int retour = 10;

    public float pCorde;

    public float dragF = 0.025f;
    /// <summary>
    /// Seconds between the timed upshifts in RPMAI.
    /// </summary>
    public float moyenneSHIFT = 3;

    public float vIN;
    public float vOUT;


    public int indexG;
    
    void Awake()
    {
           

        // Start with the widest range so forceM can rest anywhere between the inner and outer
        // lanes.
        limiteMax = ligneOUT;
        limiteMin = ligneIN;


        


        corde = 0;

        

        // These are exact float comparisons, so lignePos is set only if forceM holds exactly one
        // of the lane values; otherwise it keeps its serialized value.
        if(forceM == ligneIN)
        lignePos = 1;
        if(forceM == ligneCentre)
        lignePos = 2;
        if(forceM == ligneOUT)
        lignePos = 3;


        GetComponent<Rigidbody>().centerOfMass = centerOfMass;

        if (dummyPosRef == null)
        dummyPosRef = new GameObject("dummyPosRef").transform;

        if (carotte == null)
        carotte = new GameObject("carotte").transform;
        
        // source is read only in automatic mode, and indexG selects the starting drag.
        if(automatic == true)
        dragF = source.dShift[indexG];


         GetComponent<Rigidbody>().drag = dragF;
    }

    /// <summary>
    /// Order matters. GetSteer reads carotte as placed by the previous step's UpdateDum. UpdateDum
    /// uses the crossing line that VecteursN built in this step and the TforceM that AI just
    /// computed.
    /// </summary>
    void FixedUpdate()
    {
        VisuelRoues();
        Direction();
        AI();
        Move();
            
        VecteursN();

        GetSteer();
      
         UpdateDum();
         MultipleF();

         PointCorde();


         


         // Keeps the gear within 1 to 6 after every step; this also lifts the gear 0 set by
         // VoitureStop back to 1.
         if(currentGear <= 1)
         currentGear = 1;
         if(currentGear >= 6)
         currentGear = 6;
}

    public virtual void GetSteer()
    {
    // The target is flattened to the car's height, so only horizontal offset steers. Example: a
    // target 10 ahead and 10 right gives x over magnitude 0.707, so steer is about 14.1 degrees; a
    // target straight ahead gives 0.
    Vector3 localTargetSystem = this.transform.InverseTransformPoint(new Vector3(carotte.position.x,this.transform.position.y,carotte.position.z));
    newSteer = maxSteer * (localTargetSystem.x / localTargetSystem.magnitude);

        wheelFL.steerAngle = newSteer;
        wheelFR.steerAngle = newSteer;
    }

    public virtual void AI()
    {
        
        // Example with vIN 0.05 and vOUT 0.6: forceM 0.2, valeurColle 0.3 and corde 0.2 sum to
        // 0.7, which is clamped to 0.6.
        TforceM = Mathf.Clamp(forceM + valeurColle + corde, vIN, vOUT);

        // Drag is rewritten from dragF on every call, so dragF changes made by RPMauto reach the
        // Rigidbody here.
        GetComponent<Rigidbody>().drag = dragF;

        
       

        if (brakePower > 0)
        move = false;

        // Two nodes after the last obstacle, this clears move and valeurColle.
        if(retour == 2)
        {
        move = false;
        valeurColle = 0;
        }

        // Once retour reaches 0 or below, the car steers back toward its lane. retour is then
        // reset to 3, so this repeats every three nodes without an obstacle.
        if(retour <= 0)
        {
            retourLigne = true;   
        
        if(lignePos == 1)
        {
        courbe = 0;
        limiteMin = ligneIN;
        limiteMax = ligneCentre;
        retourLigne = false;
            }

        if(lignePos == 2)
        { 
        if(!inL)
        {
        limiteMin = ligneIN;
        courbe = -0.125f;
        retourLigne = false;
        }
        
        // In the inL branches retourLigne stays true, which blocks Direction's moves until
        // MultipleF reaches a limit and clears it.
        if(inL == true )
        {
        courbe = 0;
        limiteMin = ligneCentre;
        limiteMax = ligneOUT;
        }
        }

        if(lignePos == 3)
        {  
        if(!inL)
        {
        courbe = -0.125f;
        retourLigne = false;
        }

        if(inL == true )
        courbe = 0;
        }
        retour = 3;
        }
    }

    /// <summary>
    /// Acts only while obstacleIN is set, and holds retour at 3. The blocks run in sequence and see
    /// what earlier blocks wrote: moving from lane 1 to lane 2 sets move, so the lane 2 blocks that
    /// need !move skip in the same call.
    /// </summary>
    public virtual void Direction()
    {
     if (obstacleIN == true)
     {
         retour = 3;

     if(lignePos == 1 && !outL && !move && !retourLigne) 
    {
        courbe = 0.25f;
        limiteMax = ligneCentre;
        lignePos = 2;
        move = true;
        }

        // In lane 1 with TforceM above 0.3, the car drifts further toward newPoint and limiteMin
        // drops to 0.
        if(lignePos == 1 && !(TforceM <= 0.3f) && !move && !retourLigne)
        {
        courbe = -0.25f;
        limiteMin = 0.0f;
        lignePos = 1;
        move = true;
        }

        if(lignePos == 2)
        {
        if(!inL && !move && !retourLigne)
        {
        courbe = -0.25f;
        limiteMin = ligneIN;
        lignePos = 1;
        move = true;
        }
       
        if(inL == true && !outL && !move && !retourLigne)
        {
       courbe = 0.25f;
       limiteMax = 0.4f;
       lignePos = 3;
       move = true;
        }
       
       // Braking during a move cancels move and re-targets the lane, steering the car down or up.
       if(!inL && move == true && brakePower > 0 && !retourLigne)
        {
        move = false;
        courbe = -0.175f;
        limiteMin = ligneIN;
        lignePos = 1;
        
        }
        if(inL == true && !outL && move == true && brakePower > 0 && !retourLigne)
        {
        move = false;
        courbe = 0.25f;
        limiteMax = 0.4f;
        lignePos = 3;
        }
        }
        // Lane 3 without inL falls back to lane 2; with inL and braking, the car widens toward
        // ligneOUT.
        if(lignePos == 3)
        {
        if(!inL && !retourLigne)
        {
        courbe = -0.25f;
        limiteMax = 0.4f;
        lignePos = 2;
        move = false;
        }
        if(inL == true && brakePower > 0 && !retourLigne)
        {
        courbe = 0.2f;
        limiteMax = ligneOUT;
        lignePos = 3;
        move = false;
        }
        }
    }
    }

    

    public virtual void VisuelRoues()
    {
         float steer = wheelFL.steerAngle;
        var lROTA = LFWheelTransform.localEulerAngles;
        lROTA.y = steer;
        LFWheelTransform.localEulerAngles = lROTA;

        float steer2 = wheelFR.steerAngle;
        var rROTA = RFWheelTransform.localEulerAngles;
        rROTA.y = steer2;
        RFWheelTransform.localEulerAngles = rROTA;

         // Degrees turned are rpm / 60 * 360 per second times the step; inside FixedUpdate,
         // Time.deltaTime returns the fixed step. Example: 600 rpm at 0.02 s turns 72 degrees.
         wheelTransform[0].Rotate(wheelFL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        wheelTransform[1].Rotate(wheelFR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        wheelTransform[2].Rotate(wheelRL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        wheelTransform[3].Rotate(wheelRR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
    }

    public virtual void Move()
    {
       
        // m/s converted to km/h and rounded: 10 m/s gives 36.
        currentSpeed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
        currentSpeed = Mathf.Round(currentSpeed);
    

        // Front wheels get half the brake torque of the rear wheels; only the rear wheels drive.
        wheelFL.brakeTorque = brakePower/2;
        wheelFR.brakeTorque = brakePower/2;

        wheelRL.brakeTorque = brakePower;
        wheelRR.brakeTorque = brakePower;

        wheelRL.motorTorque = maxTorque;
        wheelRR.motorTorque = maxTorque;

        // Below 20 km/h the brake is released. Torques were already assigned above, so this takes
        // effect next step.
        if(currentSpeed < 20)
        {
        brakePower = 0;
        
        }
        if(brakePower == 0)
        {
       phares.SetActive(false);
        }
        else if(brakePower > 0)
        {
        phares.SetActive(true);
        }
        // Runs after the motor torque is assigned, so a new maxTorque applies from the next step.
        TimeGear();
    }

    public virtual void TimeGear()
    {
        // A gear outside 1 to 6, such as the 0 from VoitureStop, matches no branch and leaves
        // maxTorque unchanged.
        if(currentGear == 1)
        maxTorque = GearRatio[0];
        if(currentGear == 2)
        maxTorque = GearRatio[1];
        if(currentGear == 3)
        maxTorque = GearRatio[2];
        if(currentGear == 4)
        maxTorque = GearRatio[3];
        if(currentGear == 5)
        maxTorque = GearRatio[4];
        if(currentGear == 6)
        maxTorque = GearRatio[5];

        if (AIon == true)
        RPMAI();

        if (aIQualf == true)
        RPMAI();

    if(automatic == true)
    RPMauto();
    }

    public virtual void RPM()
    {
        EngineRPM += Time.deltaTime;
    }

    public virtual void RPMAI()
    {
        EngineRPM += Time.deltaTime;

        // Example: with moyenneSHIFT 3 and a 0.02 s step, each gear lasts 150 steps. Gear 6 is the
        // ceiling.
        if(EngineRPM >= moyenneSHIFT)
            {
           EngineRPM = 0;
          if(currentGear <= 5)
          {
          currentGear++;

          StartCoroutine(AudioShift(sonGear));
        }
        else
        currentGear = 6;
         
        }
}


    public virtual void RPMauto()
    {
        EngineRPM += Time.deltaTime;
        int indexF = indexG + 1;

        // tShift, gShift and dShift are indexed together. Example: with tShift[indexG] at 2, the
        // shift happens after 1.845 s. The last entry never triggers, because indexG stops at
        // Count - 1.
        if(indexG < source.tShift.Count - 1 && EngineRPM >= (source.tShift[indexG]-0.155f))
        {
        currentGear = source.gShift[indexF];
        StartCoroutine(AudioShift(sonGear));
        dragF = source.dShift[indexF];
        EngineRPM = 0;
        indexG++;
        }
    }

    /// <summary>
    /// Projects the car onto the segment from the current node to the next. distP is its distance
    /// along that segment. Example: nodes (0,0,0) to (0,0,10) with the car at z 4 gives distP 4, so
    /// the dummy goes to z 14.
    /// </summary>
    public virtual void UpdateDum()
    {
        // The reset keeps ob a valid index.
        if(currentPathObj == path.nodes.Count - 1)
        currentPathObj = 0;
        int ob = currentPathObj + 1;

         length = path.nodes[ob].position - path.nodes[currentPathObj].position;

         float distA = Vector3.Distance(path.nodes[ob].position, path.nodes[currentPathObj].position);
            float V2Magnitude = length.magnitude;

            lengthMov = length / V2Magnitude;

            float distP = Vector3.Dot(lengthMov, this.transform.position - path.nodes[currentPathObj].position);
        
        dummyPosRef.position = path.nodes[currentPathObj+1].position + distP * lengthMov ;
         // Uses the crossing line from this step's VecteursN; Lerp clamps TforceM to 0..1.
         carotte.position = Vector3.Lerp (newPoint, newPoint2, TforceM); 
         

            // Once the projection passes the next node, the car moves on to it and re-reads its
            // lane.
            if (distP > distA)
            {
                 currentPathObj = currentPathObj + 1;
                 retour = retour - 1;
                 carPos = carPos + 1;

                 Ajustement();
            }
    }

    public virtual void MultipleF()
    {
        
            // Example: courbe 0.25 moves forceM from 0.05 to 0.2 in 0.6 s.
            forceM += courbe * Time.deltaTime;
        
        // Reaching either limit stops the drift and clears retourLigne.
        if(forceM >= limiteMax)
        {
        forceM = limiteMax;
        courbe = 0;
        retourLigne = false;
        }
        if(forceM <= limiteMin)
        {
         forceM = limiteMin;
         courbe = 0;
         retourLigne = false;
        }
    }

    public virtual void Ajustement()
    {
        // Values from 0.2 to below 0.21, and from 0.4 to below 0.41, match no branch and leave
        // lignePos unchanged.
        if(forceM < 0.2f)
        lignePos = 1;
        if(forceM >= 0.21f && forceM < 0.4f)
        lignePos = 2;
        if(forceM >= 0.41f)
        lignePos = 3;
        
        
    }
    
    public virtual void PointCorde()
    {
        // Integrates pCorde per second into corde, which AI adds to TforceM.
        corde += pCorde * Time.deltaTime;

        if(corde >= 0.7f)
        corde = 0.7f;

        if(corde <= -0.15f)
        corde = -0.15f;
    }
    
    public virtual void VecteursN()
    {
        if(currentPathObj == path.nodes.Count - 1)
        currentPathObj = 0;
        Vector3 ve1 = dummyPosRef.position;
        Vector3 ve2 = path.nodes[currentPathObj+1].position;
        // The dummy minus the next node points along the segment when distP is positive. Normalize
        // gives zero if the two points coincide, which collapses both ends onto the dummy.
        Vector3 VecteurN = ve1 - ve2;
        VecteurN.Normalize();

        // Example along +z with the dummy at (0,0,14): the cross product gives (-1,0,0), so
        // newPoint is (16,0,14) and newPoint2 is (-16,0,14).
        Vector3 VectPerp = Vector3.Cross(VecteurN, Vector3.up);
        newPoint = -1 * VectPerp * 16 + ve1;
        newPoint2 = 1 * VectPerp * 16 + ve1;
        
         Debug.DrawLine(newPoint,newPoint2,Color.yellow);
    }

    public virtual void VoitureStop()
    {           
        EngineRPM = 0;
        maxTorque = 0;
        brakePower = 500000;
        currentGear = 0;

        // Makes the car drift toward newPoint2, up to 0.7 of the line.
        courbe = 0.1f;
        limiteMax = 0.7f;
    }

    

    /// <summary>
    /// The parameter source hides the master field of the same name. The sound plays after 0.25 s,
    /// and its pitch is then set by gear; gear 6 keeps the previous pitch.
    /// </summary>
    public IEnumerator AudioShift(AudioSource source)
    {
        yield return new WaitForSeconds(0.25f);

        source.GetComponent<AudioSource>().Play();
        
        if(currentGear == 1)
        source.GetComponent<AudioSource>().pitch= 1.3f;
        if(currentGear == 2)
        source.GetComponent<AudioSource>().pitch= 1.1f;
        if(currentGear == 3)
        source.GetComponent<AudioSource>().pitch= 0.9f;
        if(currentGear == 4)
        source.GetComponent<AudioSource>().pitch = 0.8f;
        if(currentGear == 5)
        source.GetComponent<AudioSource>().pitch = 0.7f;
        if(currentGear == 6)
        yield break;
    }

    /// <summary>
    /// Same timing as AudioShift, with a higher pitch for each gear.
    /// </summary>
    public IEnumerator AudioGearDown(AudioSource source)
    {
        yield return new WaitForSeconds(0.25f);

        source.GetComponent<AudioSource>().Play();
        
        if(currentGear == 1)
        source.GetComponent<AudioSource>().pitch= 1.5f;
        if(currentGear == 2)
        source.GetComponent<AudioSource>().pitch= 1.2f;
        if(currentGear == 3)
        source.GetComponent<AudioSource>().pitch=  1f;
        if(currentGear == 4)
        source.GetComponent<AudioSource>().pitch = 0.9f;
        if(currentGear == 5)
        source.GetComponent<AudioSource>().pitch = 0.8f;
        if(currentGear == 6)
        yield break;
    }
}
