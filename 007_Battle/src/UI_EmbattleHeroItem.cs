/*
 * A hero list entry with ids and a slot position that can glide between two points with its
 * TweenPosition and then destroy itself.
 */
using UnityEngine;

public class UI_EmbattleHeroItem : MonoBehaviour
{
	public	 	int	tid;
	[HideInInspector]
	public	ulong	uid;

	public	UISprite	bg;
	public	UILabel		name;
	public UISprite moveSp;

	public	 	int	pos;

    // Use this for initialization
    void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}


	public	void	RegisterMove(Vector3 oright, Vector3 pos, float time)
	{
		if (GetComponent<TweenPosition> () != null)
		{
			TweenPosition tp = GetComponent<TweenPosition> ();

			// Moves from pos to oright. Without a TweenPosition component the call does nothing.
			tp.to = oright;
			tp.from = pos;
			tp.duration = time;

			tp.PlayForward ();

			tp.SetOnFinished(DicObj);
		}
	}

	private	void	DicObj()
	{
		Destroy(gameObject);
	}
}
