/*
 * Lays out a rectangular frame in the editor, once per frame. It places four edge pieces and, in
 * one mode, a background and four corners from width, height, Line_Height and the scale of the l_u
 * corner. Update returns early unless it runs in the Windows or macOS editor. With
 * bDifferentResource set, only the edges are placed and rotations are reset. Otherwise bg is
 * scaled to the frame and all corners and edges are placed.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Squares : MonoBehaviour
{
    public GameObject bg;

    public GameObject l_u;
    public GameObject u_m;
    public GameObject r_u;

    public GameObject r_m;

    public GameObject r_d;
    public GameObject d_m;
    public GameObject l_d;

    public GameObject l_m;

    public bool bDifferentResource = false;

    public int width = 100;
    public int height = 50;

    public float Line_Height = 3f;

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        // Layout happens only inside the Windows or macOS editor, so a player build keeps the
        // transforms saved in the scene.
        if (Application.platform != RuntimePlatform.WindowsEditor
            && Application.platform != RuntimePlatform.OSXEditor)
        {
            return;
        }

        if (bDifferentResource)
        {
            // Every corner size is read from l_u's scale.
            Vector3 scale_u = l_u.transform.localScale;
            // Each edge piece is centred Line_Height/2 inside the frame and spans the width
            // between the corners. With width 100, height 50, Line_Height 3 and a 10-unit corner,
            // the top edge sits at y 23.5 with scale 80 by 3.
            u_m.transform.localPosition = new Vector3(0, (height - Line_Height) / 2, 0);
            u_m.transform.localScale = new Vector3(width - scale_u.x * 2, Line_Height, 1);

            d_m.transform.localPosition = new Vector3(0, -(height - Line_Height) / 2, 0);
            d_m.transform.localScale = new Vector3(width - scale_u.x * 2, Line_Height, 1);

            l_m.transform.localPosition = new Vector3(-(width - Line_Height) / 2, 0, 0);
            // Side pieces stand upright here: Line_Height wide and height minus two corners tall,
            // 3 by 30 in the example, with rotation cleared.
            l_m.transform.localScale = new Vector3(Line_Height, height - 2 * scale_u.y, 1);
            l_m.transform.localEulerAngles = Vector3.zero;

            r_m.transform.localPosition = new Vector3((width - Line_Height) / 2, 0, 0);
            r_m.transform.localScale = new Vector3(Line_Height, height - 2 * scale_u.y, 1);
            r_m.transform.localEulerAngles = Vector3.zero;

            l_d.transform.localEulerAngles = Vector3.zero;
            l_u.transform.localEulerAngles = Vector3.zero;
            r_d.transform.localEulerAngles = Vector3.zero;
            l_u.transform.localEulerAngles = Vector3.zero;
        }
        else
        {
            // The background is scaled to the full width and height of the frame.
            bg.transform.localScale = new Vector3(width, height, 1);

            Vector3 scale_u = l_u.transform.localScale;

            // Each corner is centred half its size in from the frame's corner; in the example that
            // is x ±45 and y ±20.
            l_u.transform.localPosition = new Vector3(-(width - scale_u.x) / 2, (height - scale_u.y) / 2, 0);
            r_u.transform.localPosition = new Vector3((width - scale_u.x) / 2, (height - scale_u.y) / 2, 0);
            l_d.transform.localPosition = new Vector3(-(width - scale_u.x) / 2, -(height - scale_u.y) / 2, 0);
            r_d.transform.localPosition = new Vector3((width - scale_u.x) / 2, -(height - scale_u.y) / 2, 0);

            u_m.transform.localPosition = new Vector3(0, (height - Line_Height) / 2, 0);
            u_m.transform.localScale = new Vector3(width - scale_u.x * 2, Line_Height, 1);

            d_m.transform.localPosition = new Vector3(0, -(height - Line_Height) / 2, 0);
            d_m.transform.localScale = new Vector3(width - scale_u.x * 2, Line_Height, 1);

            l_m.transform.localPosition = new Vector3(-(width - Line_Height) / 2, 0, 0);
            // In this branch side pieces are scaled with their length on x, and their rotation is
            // left as set in the scene.
            l_m.transform.localScale = new Vector3(height - 2 * scale_u.y, Line_Height, 1);

            r_m.transform.localPosition = new Vector3((width - Line_Height) / 2, 0, 0);
            r_m.transform.localScale = new Vector3(height - 2 * scale_u.y, Line_Height, 1);
        }
    }
}
