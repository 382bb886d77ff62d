using UnityEngine;

/// <summary>
/// Tip label that moves away through the fadeOut tween.
/// </summary>
public class UI_TipsMove : MonoBehaviour 
{

    public TweenPosition fadeOut;
    public UILabel contentLabel;
    
    // Use this for initialization
    void Start () 
    {
        if(fadeOut != null)
        {
            // Registered only when a tween is assigned; the finish callback currently does
            // nothing.
            fadeOut.AddOnFinished(TweenAlphaFinished);
        }
    }
    
    // Update is called once per frame
    void Update () 
    {
        
    }

    public void TweenAlphaFinished()
    {
    }
}
