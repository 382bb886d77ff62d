/*
 * Animates one lottery box. Its shadow appears 0.45 s after Start. ShowBoxOpen places a hidden
 * reward icon 40 units above the box. For the clicked box, the box squashes to 0.8 height over 0.1
 * s, then swaps to the open box, then the icon scales in over 0.2 s, and finally the light
 * appears. For the other boxes, the swap happens after 0.5 s with the light off and the icon shown
 * at once.
 */
using UnityEngine;
using System.Collections;

public class BattleLotteryItemBoxComponent : MonoBehaviour {
    public GameObject box;
    public GameObject light;
    public GameObject shadow;
    public GameObject boxOpen;

    private GameObject showIcon;

	// Use this for initialization
	void Start () {
        StartCoroutine(ShowShadow());
	}


    private IEnumerator ShowShadow()
    {
        yield return new WaitForSeconds(0.45f);
        shadow.SetActive(true);
    }

    public void ShowBoxOpen(GameObject icon, bool isOpenByClick)
    {
        Vector3 pos = gameObject.transform.localPosition;
        icon.transform.localPosition = new Vector3(pos.x, pos.y + 40, pos.z);
        icon.gameObject.SetActive(false);
        showIcon = icon;
        if (isOpenByClick)
        {
            TweenScale tween = box.AddComponent<TweenScale>();
            tween.duration = 0.1f;
            tween.to = new Vector3(1, 0.8f, 1);
            tween.enabled = true;
            tween.AddOnFinished(ShowBoxOpenAnim);
            icon.gameObject.SetActive(false);
        }
        else
        {
            TimeDelay Delay = gameObject.AddComponent<TimeDelay>();
            Delay.Init(0.5f, delegate()
                {
                    box.SetActive(false);
                    boxOpen.SetActive(true);
                    light.SetActive(false);
                    // The open box's own scale tween is disabled and its scale is reset, so the
                    // delayed reveal shows it at full size immediately.
                    boxOpen.GetComponent<TweenScale>().enabled = false;
                    boxOpen.gameObject.transform.localScale = Vector3.one;
                    icon.gameObject.SetActive(true);
                });
        }
    }

    private void ShowBoxOpenAnim()
    {
        box.SetActive(false);
        boxOpen.GetComponent<TweenScale>();
        boxOpen.SetActive(true);
        boxOpen.gameObject.transform.localScale = Vector3.one;
        TweenScale tween = showIcon.AddComponent<TweenScale>();
        tween.duration = 0.2f;
        tween.enabled = true;
        tween.AddOnFinished(ShowLight);
        showIcon.SetActive(true);
    }

    private void ShowLight()
    {
        light.SetActive(true);
    }
}
