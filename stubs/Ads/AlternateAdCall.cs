// Stand-in for the fallback interstitial call (AlternateAdCall): no ad network is reached.
using System;

public static class AlternateAdCall
{
  public static void CallInterstitialAd (string reason)
  {
    Console.WriteLine ("AlternateAdCall.CallInterstitialAd " + reason);
  }
}
