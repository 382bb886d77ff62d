/*
 * Keeps inactive game objects on a stack for reuse. Objects are deactivated as they go in,
 * reactivated as they come out in last-in-first-out order, and destroyed by Release.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameObjPool
{
    private Stack<GameObject> mGameObjStack = new Stack<GameObject>();

    public GameObjPool()
    {
        
    }

    public void AddGameObjToPool(GameObject gameObj)
    {
        if(gameObj.activeSelf)
        {
            gameObj.SetActive(false);
        }
        
        mGameObjStack.Push(gameObj);
    }

    public GameObject ObtainGameObjFromPool()
    {
        if(mGameObjStack.Count > 0)
        {
            GameObject go = mGameObjStack.Pop();
            go.SetActive(true);
            return go;
        }
        // Returns null when the pool is empty rather than creating an object.
        return null;
    }

    public void Release()
    {
        while(mGameObjStack.Count > 0)
        {
			Object.Destroy(mGameObjStack.Pop());
        }
    }
}
