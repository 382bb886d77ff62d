/*
 * Shows a loading screen under the UI camera's Anchor object and reports progress on it. Instance
 * creates, on first use, a host GameObject "LoadingBar" that survives scene loads and keeps its
 * component as the singleton. Show clones the prefab's "UILoadingBar" child under Anchor once and
 * starts the background rotation. UpdateProgress writes the percent label and slider of that
 * clone. Hide or Destroy removes both the clone and the host, so the next Instance call builds a
 * fresh one.
 */
using UnityEngine;
using System;
using System.Collections;

public class LoadingBar : MonoBehaviour
{
    private static LoadingBar _instance;
    private GameObject _loadingBarObj;
    private UILabel nameLabel;
    private UILabel progressLabel;
    private UILabel loadingTipsLabel;
    private UILoadingBarSlider slider;
    private string _prefabPath = "Persistance/Loading/P_LoadingPrefab";
    static public LoadingBar Instance
    {
        get
        {
            if (null == _instance)
            {
                GameObject obj = new GameObject("LoadingBar");
                GameObject.DontDestroyOnLoad(obj);
                _instance = obj.AddComponent<LoadingBar>();
            }
            return _instance;
        }
    }

    public void Show()
    {
        // Returning here stops a second Show from adding another copy while one is already on
        // screen.
        if (_loadingBarObj != null)
        {
            return;
        }
        GameObject prefab = Resources.Load(_prefabPath) as GameObject;
        if (prefab == null)
        {
            return;
        }
        GameObject parent = Game.GetUIManager().GetUICamera().gameObject.transform.Find("Anchor").gameObject;
        if (parent == null)
        {
            return;
        }

        // Only the "UILoadingBar" child of the prefab is cloned, and every later lookup uses paths
        // under its "Load" node.
        _loadingBarObj = NGUITools.AddChild(parent, prefab.transform.Find("UILoadingBar").gameObject);
        nameLabel = _loadingBarObj.transform.Find("Load/LblName").GetComponent<UILabel>();
        StartCoroutine(_Show());
    }

    private IEnumerator _Show()
    {
        _ShowMonkey();
        _ShowRotate();
        yield return null;
    }

    private void _ShowRotate()
    {
        GameObject go = _loadingBarObj.transform.Find("Load/BG1").gameObject;
        TweenRotation tweenRot = go.AddComponent<TweenRotation>();
        // BG1 turns from 0 to -180 degrees about z over 8 seconds at constant speed, and the Loop
        // style restarts it from 0 each time.
        tweenRot.duration = 8.0f;
        tweenRot.from = new Vector3(0, 0, 0);
        tweenRot.to = new Vector3(0, 0, -180);
        tweenRot.style = UITweener.Style.Loop;
        tweenRot.method = UITweener.Method.Linear;
        tweenRot.delay = 0.0f;
    }

    public void Hide()
    {
        Destroy();
    }

    public void Destroy()
    {
        GameObject.Destroy(_loadingBarObj);
        // Clearing _instance lets Instance build a new host on the next call, while a component
        // that is not the singleton removes only its own bar.
        if (_instance == this)
        {
            GameObject.Destroy(_instance.gameObject);
            _instance = null;
        }
    }

    public void UpdateProgress(string name, string progress, float percent)
    {
        // Calls made before Show or after Hide are ignored.
        if (_loadingBarObj == null)
        {
            return;
        }
        // The label and slider are looked up on first use and cached for later calls.
        if (progressLabel == null)
        {
            progressLabel = _loadingBarObj.transform.Find("Load/LblPercent").GetComponent<UILabel>();
        }
		progressLabel.text = progress;
        if (slider == null)
        {
            slider = _loadingBarObj.transform.Find("Load/Progress").GetComponent<UILoadingBarSlider>();
        }
        slider.SetLoadingProgress(percent);
    }

    //加载资源量
    public void UpdateProgress_ResLoading(int cur, int total)
    {
        // Casting cur to float keeps the fraction, so cur 3 and total 8 give 0.375, and the string
        // becomes "37" because the cast to int truncates.
        float progress = (float)cur / total;
        string str = ((int)(progress * 100)).ToString();
    }

    private void _ShowMonkey()
    {
    }
}
