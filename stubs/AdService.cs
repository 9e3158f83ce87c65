// Stand-in for the ad service behind entermenu_scr.admob: a plain object whose calls show nothing.
public class AdService
{
    public void RequestAd() { }
    public void ShowBanner() { }
    public void HideBanner() { }
    public void RequestInterstitial() { }
    public void ShowInterstitial() { }
}
