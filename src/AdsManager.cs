/*
 * Gives game code one static call that shows a Unity ad.
 */
using UnityEngine.Advertisements;

public static class AdsManager
{
    public static void ShowAd()
    {
        Advertisement.Show();
    }
}
