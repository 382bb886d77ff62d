/*
 * Holds a model's main body renderer and its related weapon objects, and swaps the body's
 * material.
 */
using UnityEngine;
using System.Collections.Generic;

public class ModelInfoComponent : MonoBehaviour {

    //现在这个model的主体.
    public Renderer modelBody;
    //和model相关联的武器们.
    public List<GameObject> weapons;

    //换装.
    public void ChangeModelMat( Material mat )
    {
        modelBody.material = mat;
    }


}
