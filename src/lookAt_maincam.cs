using System;
using UnityEngine;


[System.Serializable]
public class lookAt_maincam : MonoBehaviour
{
   public Transform target;
   public float smoth1 = 15.0f;
    public void Start()
    {
    }

    public void Update()
    {
       var targetRotation = Quaternion.LookRotation(target.position - transform.position);
        // Each frame turns part of the way toward the target; a higher smoth1 turns faster.
        transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * smoth1); 
    }

    public void Main()
    {
    }
}
