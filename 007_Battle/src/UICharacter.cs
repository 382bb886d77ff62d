/*
 * Moves a character model along a curved path with HOTween while cross-fading its Animation
 * between "Run" and "Idle". It also arranges three sibling bubble icons by comparing the text of
 * their parent labels. DoFind starts a path tween and raises sign; moveover, the completion
 * callback, lowers it and returns to Idle at zero. KillTp kills the transform's tweens and zeroes
 * sign. The Animation is looked up again wherever it is still null.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;
using Holoville.HOTween.Plugins.Core;
using SanGuo.DB;
public class UICharacter : MonoBehaviour {
	Animation mAnimation;
	TweenParms tp;
    /// <summary>
    /// Number of DoFind tweens started and not yet completed.
    /// </summary>
    int sign;
    Sequence seq;
    public GameObject Bubble;

	// Use this for initialization
	void Start () {
		mAnimation = PublicFunction.GetComponentByLocalPath<Animation>(gameObject, "Model/Model/Mesh");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only the path points after the first are copied into nodes, and nodes is just logged. The
	/// tween follows the full path over m_speed + 1 seconds, so m_speed 2 gives a 3-second move.
	/// </summary>
	public void DoFind(Vector3[] path, float m_speed)
	{
		if (mAnimation == null)
		{
			mAnimation = PublicFunction.GetComponentByLocalPath<Animation>(gameObject, "Model/Model/Mesh");
		}
		seq = new Sequence(new SequenceParms()
                           .Loops(1, LoopType.Yoyo));
        sign++;
        Vector3[] nodes = new Vector3[path.Length-1];

		for (int i = 0; i < nodes.Length; i++)
        {
            nodes[i] = path[i+1];
            Debug.Log(name +"开始行走**********************" + nodes[i]);
        }
		mAnimation.CrossFade("Run");
		tp = new TweenParms ();
		// Only objects named NPC1, NPC2 and NPC3 get a tween id; other names leave it unset.
		switch (name)
		{
		case "NPC1":
			tp.Id ("60");
			break;
		case "NPC2":
			tp.Id ("61");
			break;
		case "NPC3":
			tp.Id ("62");
			break;
		}
		// Loops(1) plays the path once, OrientToPath turns the object along it, and moveover runs
		// on completion.
		tp.Loops (1, LoopType.Yoyo).Prop ("localPosition", new PlugVector3Path (path, PathType.Curved).OrientToPath ()).Ease (EaseType.Linear).OnComplete (moveover);
		seq.Append (HOTween.To (gameObject.transform, m_speed+1, tp));
		seq.Play ();
	}
 /// <summary>
 /// With two overlapping DoFind calls, sign goes 2, then 1 after the first finishes (still
 /// running), then 0. At zero the latest sequence is cleared and killed and Idle plays.
 /// </summary>
 void moveover()
    {
        sign--;
         if (sign==0) 
         {
             seq.Clear ();
             seq.Kill();
             mAnimation.CrossFade ("Idle");
         }
        Debug.Log(transform.name + "走到目的地*******************");
	}

	/// <summary>
	/// Kills every tween on this transform and zeroes sign, so the next DoFind counts from 1.
	/// </summary>
	public void  KillTp()
	{
		Debug.Log ("到达某点");
		tp.Pause ();
	     mAnimation.CrossFade("Idle");
		 HOTween.Kill(transform);
		 sign = 0;
	}

	public void StartMove()
	{
		if (mAnimation == null)
		{
			mAnimation = PublicFunction.GetComponentByLocalPath<Animation>(gameObject, "Model/Model/Mesh");
		}
		
		mAnimation.CrossFade("Run");
	}
	
	public void OverMove()
	{
		if (mAnimation == null)
		{
			mAnimation = PublicFunction.GetComponentByLocalPath<Animation>(gameObject, "Model/Model/Mesh");
		}
		
		mAnimation.CrossFade("Idle");
	}
	
	public Animation GetAnimation()
	{
		if (mAnimation == null)
		{
			mAnimation = PublicFunction.GetComponentByLocalPath<Animation>(gameObject, "Model/Model/Mesh");
		}
		return mAnimation;
	}
    /// <summary>
    /// Shows either the model or the bubble at the character's position. It then spaces the three
    /// bubble icons under the parent so that icons whose labels have equal text are spread apart
    /// vertically.
    /// </summary>
    public void ShowModel(bool bol)
    {
        PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Model").gameObject.SetActive(bol);
        Bubble.transform.localPosition = transform.localPosition;
        Bubble.gameObject.SetActive(!bol);


        UISprite Bubble1 = PublicFunction.GetComponentByLocalPath<UISprite>(transform.parent.gameObject, "Bubble1/Icon");
        UISprite Bubble2 = PublicFunction.GetComponentByLocalPath<UISprite>(transform.parent.gameObject, "Bubble2/Icon");
        UISprite Bubble3 = PublicFunction.GetComponentByLocalPath<UISprite>(transform.parent.gameObject, "Bubble3/Icon");
        // All three equal: y 25, 130 and -80. Otherwise the first matching pair found sits at
        // -27.5 and 77.5, with the third at 25. When all labels differ, all three sit at 25.
        if (TextIsIdentical(Bubble1, Bubble2) && TextIsIdentical(Bubble1, Bubble3))
        {
            setlocalPositiony(Bubble1, 25);
            setlocalPositiony(Bubble2, 130);
            setlocalPositiony(Bubble3, -80);
            return;
        }
        else if (TextIsIdentical(Bubble1, Bubble2))
        {
            setlocalPositiony(Bubble1, -27.5f);
            setlocalPositiony(Bubble2, 77.5f);
            setlocalPositiony(Bubble3, 25);
        }
        else if (TextIsIdentical(Bubble1, Bubble3))
        {

            setlocalPositiony(Bubble1, -27.5f);
            setlocalPositiony(Bubble2, 25);
            setlocalPositiony(Bubble3, 77.5f);
        }
        else if (TextIsIdentical(Bubble2, Bubble3))
        {

            setlocalPositiony(Bubble1, 25);
            setlocalPositiony(Bubble2, -27.5f);
            setlocalPositiony(Bubble3, 77.5f);
        }
        else
        {
            setlocalPositiony(Bubble1, 25);
            setlocalPositiony(Bubble2, 25);
            setlocalPositiony(Bubble3, 25);
        }
    }

    
    void setlocalPositiony(UISprite obj, float flo)
    {
        // Every call also resets the icon's parent scale to 5 on all axes.
        obj.transform.parent.localScale = new Vector3(5, 5, 5);
        obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, flo, obj.transform.localPosition.z);
    }

    /// <summary>
    /// Compares the UILabel text on each sprite's parent. A missing UILabel logs a warning and
    /// counts as different.
    /// </summary>
    bool TextIsIdentical(UISprite obj1, UISprite obj2)
    {
        if (obj1.transform.parent.GetComponent<UILabel>() == null)
        {
            Debug.LogWarning("obj == null" + obj1.transform.parent.name);
            return false;
        }
        if (obj2.transform.parent.GetComponent<UILabel>() == null)
        {
            Debug.LogWarning("obj == null" + obj2.transform.parent.name);
            return false;
        }
        return obj1.transform.parent.GetComponent<UILabel>().text == obj2.transform.parent.GetComponent<UILabel>().text;
    }

}
