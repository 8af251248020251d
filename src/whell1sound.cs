/*
 * Sets a rolling sound from car speed while cp_grcollider.gr is 1, with volume 1 at 1250 units per
 * second, and fades it by 0.05 per frame otherwise.
 */
using System;
using UnityEngine;


[System.Serializable]
public class whell1sound : MonoBehaviour
{
   public collision_play cp_grcollider;
   public Rigidbody carbody;
    public void Start()
    {
    }

    public void Update()
    {
       
       if(cp_grcollider.gr == 1)
            audio.volume =  carbody.velocity.magnitude * 0.0008f;
        else
            if(!(audio.volume <= 0))
                audio.volume = audio.volume - 0.05f;
    }

    public void Main()
    {
    }
}
