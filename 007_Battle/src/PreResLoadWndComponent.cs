/*
 * Holds the label and slider that PreResLoadWnd reads and writes.
 */
using UnityEngine;

public class PreResLoadWndComponent : MonoBehaviour
{
    public UILabel updateDescLabel;
    public UISlider slider;
}
