// Stand-in for the native screen plug-in (Binder). It returns the screen height in dp, as the
// device would: Screen.height * 160 / Screen.dpi.
using UnityEngine;

public static class Binder
{
    public static float getHeightDp() => Screen.height * 160 / Screen.dpi;
}
