/*
 * At display level 0, hides this object's renderer when it is over 250 units from the main camera.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjShowF : MonoBehaviour
{
    public void Update()
    {
        if (PubF.gDisplayLevel == 0)
            if (Vector3.Distance(transform.position, RunV.gMainCamPos) > 250)
                renderer.enabled = false;
            else
                renderer.enabled = true;
    }
}
