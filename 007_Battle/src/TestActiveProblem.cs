/**
 * ActiveSelf：自身激活就是TRUE，不考虑父对象的激活状态
 */
using UnityEngine;

public class TestActiveProblem : MonoBehaviour {

    public GameObject[] cubeArr;

    
    /// <summary>
    /// True only while the right mouse button is held: it is set on press and cleared on release.
    /// </summary>
    bool mIsShowMode;
    // Use this for initialization
	void Start () 
    {
        mIsShowMode = false;
	}
	
	// Update is called once per frame
	void Update () 
    {

        if (Input.GetMouseButtonDown(1))
        {
            mIsShowMode = true;
        }
        else if (Input.GetMouseButtonUp(1))
        {
            mIsShowMode = false;
        }

        // Keys 0 to 3 act on the cubeArr entry with the same index. With the right button held the
        // key activates that object, otherwise it deactivates it, and then both active flags are
        // logged. cubeArr needs at least four entries.
        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            if (mIsShowMode)
                cubeArr[0].SetActive(true);
            else
                cubeArr[0].SetActive(false);

            ShowInfo();
        }

        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            if (mIsShowMode)
                cubeArr[1].SetActive(true);
            else
                cubeArr[1].SetActive(false);

            ShowInfo();
        }

        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            if (mIsShowMode)
                cubeArr[2].SetActive(true);
            else
                cubeArr[2].SetActive(false);

            ShowInfo();
        }

        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            if (mIsShowMode)
                cubeArr[3].SetActive(true);
            else
                cubeArr[3].SetActive(false);

            ShowInfo();
        }
        

	}

    /// <summary>
    /// Clears the console, then prints activeSelf and activeInHierarchy for every entry.
    /// activeInHierarchy is true only when the object and all its ancestors are active, so the two
    /// values differ for an entry whose parent is inactive.
    /// </summary>
    void ShowInfo()
    {
        Debug.ClearDeveloperConsole();
        Debug.Log ("---------------");
        Debug.Log ("activeSelf:");
        for(int cnt = 0;cnt < cubeArr.Length;cnt++)
        {
            Debug.Log(cnt + " : " + cubeArr[cnt].activeSelf);
        }

        
        Debug.Log("activeInHierarchy:");
        for (int cnt = 0; cnt < cubeArr.Length; cnt++)
        {
            Debug.Log(cnt + " : " + cubeArr[cnt].activeInHierarchy);
        }
    }
}
