/*
 * Sets wind volume and pitch from squared car speed, but keeps them silent for the first second
 * while vollock counts up.
 */
using System;
using UnityEngine;


[System.Serializable]
public class bigwind2 : MonoBehaviour
{
   public Rigidbody carbody;
    private float vol1;
    private float vol2;
    private float vollock;
   public float volume1 = 1;
   public float pitch1 = 1;
   public float minvol1;
    public void Start()
    {
    }

    public void Update()
    {
        if(!(vollock >= 100))
            vollock += Time.deltaTime;
        if (!(vollock <= 1))
            vol1 = carbody.velocity.magnitude * carbody.velocity.magnitude * 0.02f;
        vol1 = Mathf.Clamp(vol1,0,4);
       if (!(vol1 <= 0.001f))
            audio.volume = vol1 * volume1 + minvol1;
        else
            audio.volume = vol1 * volume1;
        // Pitch stops rising at vol1 = 0.04, about 1.4 units per second, where it is 0.04 × 15 ×
        // pitch1 + 0.5 = 0.6 × pitch1 + 0.5.
        audio.pitch = Mathf.Clamp(vol1, 0, 0.04f) * 60/4 * pitch1 + 0.5f;

    }
    
    public void Main()
    {
    }
}
