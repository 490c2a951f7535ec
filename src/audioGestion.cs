/*
 * Switches a Unity audio mixer between five preset snapshots, with each public method blending to
 * one snapshot over a fixed number of seconds; the tutorial variants reach the same snapshot as
 * their regular counterparts with a shorter fade.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;

[Serializable]
public class audioGestion : MonoBehaviour
{
    public AudioMixerSnapshot debutCar;
    public AudioMixerSnapshot normalCar;
    public AudioMixerSnapshot msCar;
    public AudioMixerSnapshot reduceCar;
    public AudioMixerSnapshot ambiantFin;

    public virtual void StartCarReg()
    {
        normalCar.TransitionTo(3);
    }

    public virtual void StartCarRegTut()
    {
        normalCar.TransitionTo(1.5f);
    }
    
    public virtual void StartCarMS()
    {
        normalCar.TransitionTo(1.5f);
    }
    
    /// <summary>
    /// At 0.2 seconds this is the quickest blend here, so the race mix takes hold almost at once.
    /// </summary>
    public virtual void StartRaceMS()
    {
        msCar.TransitionTo(0.2f);
    }
    
    public virtual void ReduceRaceMS()
    {
        reduceCar.TransitionTo(10);
    }
    
    public virtual void ReduceRaceMSTut()
    {
        reduceCar.TransitionTo(2);
    }
    
    public virtual void FinMSPre()
    {
        debutCar.TransitionTo(4);
    }

    public virtual void ReduceAmbiant()
    {
        ambiantFin.TransitionTo(1);
    }

    public virtual void Main()
    {
    }

}
