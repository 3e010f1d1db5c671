// Stand-in for the ad service's interstitial: the ad service is not rebuilt here, so no ad is served.
public class AdmobMIRETRA_Interstitial
{
    public static void _showInterstitialImmediately()
    {
        System.Console.WriteLine("[ad] an interstitial would show here");
    }
}
