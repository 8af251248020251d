/*
 * Sets volume from car speed scaled by volume1, and pitch from wheel spin capped at 75, so pitch
 * ranges from 0.4 to 4.15.
 */
using System;
using UnityEngine;


[System.Serializable]
public class whell_backsound : MonoBehaviour
{
   public Rigidbody carbody;
   public Rigidbody whellbody;
  float vel1;
   public float volume1;
    public void Start()
    {
    }

    public void Update()
    {
          audio.volume = carbody.velocity.magnitude * 0.005f * volume1;
          vel1 = whellbody.angularVelocity.magnitude;
          vel1 = Mathf.Clamp(vel1,0,75);
          audio.pitch = vel1 * 0.05f +0.4f;
    }

    public void Main()
    {
    }
}
