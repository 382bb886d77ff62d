using UnityEngine;

/// <summary>
/// Fits the difficulty frame to the UI root once, in Start. Later changes to the root size are not
/// followed.
/// </summary>
public class DifficultyDecorateComponent : MonoBehaviour {

    public UISprite topLine;
    public UISprite bottomLine;
    public UISprite LBSprite;
    public UISprite RBSprite;
    public UISprite LTSprite;
    public UISprite RTSprite;
    public UISprite leftLine;
    public UISprite rightLine;
    public UISprite topTitleSprite;

	// Use this for initialization
	void Start () {
        // The origin is the root's centre, so edges sit at ±half the size. For example, a 1280x720
        // root puts the corners at (±640, ±360).
        Vector2 rootSize = Game.GetUIRootSize();

        // Set top line size 
        if (topLine != null)
        {
            // The 2 extra pixels make the lines overlap slightly at the corners.
            topLine.width = (int)(rootSize.x+2);
            topLine.gameObject.transform.localPosition = new Vector3(0f,rootSize.y/2,0f);
        }

        // Set bottom line size
        if (bottomLine != null)
        {
            bottomLine.width = (int)(rootSize.x + 2);
            bottomLine.gameObject.transform.localPosition = new Vector3(0f, -rootSize.y / 2, 0f);
        }

        // Set left bottom sprite pos
        if (LBSprite != null)
        {
            LBSprite.gameObject.transform.localPosition = new Vector3(-rootSize.x / 2, -rootSize.y / 2, 0f);
        }

        // Set right bottom sprite pos
        if (RBSprite != null)
        {
            RBSprite.gameObject.transform.localPosition = new Vector3(rootSize.x / 2, -rootSize.y / 2, 0f);
        }

        // Set Left Top sprite pos
        if (LTSprite != null)
        {
            LTSprite.gameObject.transform.localPosition = new Vector3(-rootSize.x / 2, rootSize.y / 2, 0f);
        }

        // Set Right Top sprite pos
        if (RTSprite != null)
        {
            RTSprite.gameObject.transform.localPosition = new Vector3(rootSize.x / 2, rootSize.y / 2, 0f);
        }

        // Set left line size
        if (leftLine != null)
        {
            // The side lines use width for their length along the root height, so their sprites
            // are expected to be rotated.
            leftLine.width = (int)(rootSize.y + 2);
            leftLine.gameObject.transform.localPosition = new Vector3(-rootSize.x / 2, 0f, 0f); 
        }

        // Set right line size
        if (rightLine != null)
        {
            rightLine.width = (int)(rootSize.y + 2);
            rightLine.gameObject.transform.localPosition = new Vector3(rootSize.x / 2, 0f, 0f);
        }

        // Set top title sprite
        if (topTitleSprite != null)
        {
            // Sits 26 units below the top edge. With a 720-high root that is y = 334.
            topTitleSprite.gameObject.transform.localPosition = new Vector3(0f, rootSize.y / 2 - 26, 0f);
        }
	}
}
