/*
 * Destroys its game object once the attached particle system is no longer alive; without a
 * particle system the object stays.
 */
using System;
using UnityEngine;


[System.Serializable]
public class PT_selfdestroy : MonoBehaviour
{
   private ParticleSystem ps;
   public void Start()
   {
       ps = (ParticleSystem)GetComponent(typeof(ParticleSystem));
   }

    public void Update()
    {
        if(ps && !ps.IsAlive())
            Destroy(gameObject);
    }

    public void Main()
    {
        
    }
}
