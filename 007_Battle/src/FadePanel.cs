/*
 * Fades the alpha of every UIWidget under a GameObject between 0 and 1 over a set time. Begin sets
 * up a new component or reuses an existing one. Start records the start time and direction, and
 * Update blends the alpha each frame until the fade ends. It then runs the callback, optionally
 * deactivates the object and removes the component. The static IsFading is raised in Start and
 * cleared when any fade ends, and every instance shares it.
 */
using UnityEngine;

[AddComponentMenu("Game/Fade Panel")]
public class FadePanel : MonoBehaviour
{
    public enum eFadePanelOption
    {
        DoNothing,
        DisableWhenFinished
    }

    public enum eFadePanel
    {
        DoNothing,
        FadeInPanel,
        FadeOutPanel
    }

    public delegate void fadecallback();

    fadecallback Callback;
    
    [SerializeField]
    public static bool IsFading = false;

    public float duration = 1f;
    public eFadePanelOption fadePanelOption;
    public eFadePanel fadePanel;
   
    private float mStart, factor;
    private UIWidget[] mWidgets;
    
    private float alpha, from, to;

    /// <summary>
    /// Trigger a fade event.
    /// </summary>
    /// <param name="target">target.</param>
    /// <param name="duration">fade time.</param>
    /// <param name="option">option.</param>
    /// <param name="fade">fade direction.</param>
    /// <param name="call">called when the fade has finished.</param>
    public static FadePanel Begin(GameObject target, float duration, eFadePanelOption option, eFadePanel fade, fadecallback call)
    {
        if (fade == eFadePanel.FadeInPanel)
        {
            if(!target.activeSelf)
            {
                NGUITools.SetActive(target, true);
            }
        }
        FadePanel comp = target.GetComponent<FadePanel>();
        bool existed = comp != null;
        if (comp == null) comp = target.AddComponent<FadePanel>();
        comp.duration = duration;
        comp.fadePanelOption = option;
        comp.fadePanel = fade;
	    comp.Callback = call;
        comp.enabled = true;
        // Unity runs Start only once per component, so a reused component has Start called here to
        // restart the timer and reread its widgets.
        if (existed) comp.Start();
        return comp;
    }
    void Start()
    {   
        IsFading = true;
        mStart = Time.realtimeSinceStartup;
        // Widgets are collected once here, so widgets added during the fade keep their own alpha.
        mWidgets = GetComponentsInChildren<UIWidget>();
        if (fadePanel == eFadePanel.FadeInPanel)
        {
            SetAlpha(0);
            from = 0f;
            to = 1f;
        }
        else if (fadePanel == eFadePanel.FadeOutPanel)
        {
            from = 1f;
            to = 0f;
        }
    }

    void Update()
    {
        // Real time is used, so Time.timeScale does not affect the fade. For example, a 2 second
        // fade-out at 0.5 seconds has factor 0.25 and alpha 1 * 0.75 + 0 * 0.25 = 0.75.
        factor = Mathf.Clamp01((Time.realtimeSinceStartup - mStart) / duration);
        alpha = from * (1 - factor) + to * factor;
        SetAlpha(alpha);

        if (factor == 1f || factor == 0f)
        {
            if(Callback != null)
            {
                Callback();
            }

            if (fadePanelOption == eFadePanelOption.DisableWhenFinished)
                NGUITools.SetActive(gameObject, false);

            IsFading = false;

            Destroy(this);
        }
    }

    void SetAlpha(float alpha)
    {
        foreach (UIWidget child in mWidgets)
        {
            Color it = child.color;
            it.a = alpha;
            child.color = it;
        }
    }
}
