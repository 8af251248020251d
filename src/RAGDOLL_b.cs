/*
 * Caches the Animation component of RAGDOLL and the BoxCollider of RAGDOLLbip at start; both
 * objects must be assigned, since Start reads from them directly.
 */
using System;
using UnityEngine;


[System.Serializable]
public class RAGDOLL_b : MonoBehaviour
{
   public GameObject RAGDOLL;
   Animation RAGDOLLanim;
   public GameObject RAGDOLLbip;
   BoxCollider  RAGDOLLcollision1;
    public void Start()
    {
        RAGDOLLanim = (Animation)RAGDOLL.GetComponent(typeof(Animation));
        RAGDOLLcollision1 = (BoxCollider)RAGDOLLbip.GetComponent(typeof(BoxCollider));
    }

    public void Update()
    {
        if(Input.GetKey("space"))
        {
            
        }
    }

    public void Main()
    {

    }
}
