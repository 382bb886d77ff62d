/*
 * Tests BattleUI: Start initialises it and logs speed changes, Q unsubscribes and releases it, and
 * V toggles its visibility.
 */
using UnityEngine;

public class BattleUIText : MonoBehaviour {


    public BattleUI battleUI;

    private bool mVisible;

	// Use this for initialization
	void Start () {
        mVisible = true;
        battleUI.Init();
        battleUI.changeGameSpeedEvent += OnChangeSpeed;
    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Q))
        {
            battleUI.changeGameSpeedEvent -= OnChangeSpeed;
            battleUI.Release();
        }
        else if (Input.GetKeyDown(KeyCode.V))
        {
            // mVisible starts true, so the first V press shows the panel and the second hides it.
            battleUI.SetActive(mVisible);
            mVisible = !mVisible;
        }
	}

    void OnChangeSpeed(int speed)
    {
        Debug.Log(speed);
    }
}
