// Stand-in for the banner ad service (AdControl). No ads are shown here: it remembers whether the
// rectangle or the bottom banner shows, and nothing more.
using UnityEngine;

public class AdControl : MonoBehaviour
{
    public bool rectangle_shown;
    public bool bottom_shown;

    public void RectangleShow() { rectangle_shown = true; bottom_shown = false; }

    public void RectangleHide() { rectangle_shown = false; bottom_shown = false; }

    public void RectangleBottomShow() { bottom_shown = true; rectangle_shown = false; }
}
