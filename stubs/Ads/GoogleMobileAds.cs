// Stand-in for the AdMob SDK (GoogleMobileAds.Api): no ad network is reached and no interstitial is ever loaded.
using System;

namespace GoogleMobileAds.Api
{
  public class AdRequest
  {
    public class Builder
    {
      public AdRequest Build ()
      {
        return new AdRequest ();
      }
    }
  }

  public class InterstitialAd
  {
    public InterstitialAd (string adUnitId)
    {
      Console.WriteLine ("InterstitialAd " + adUnitId);
    }

    public void LoadAd (AdRequest request)
    {
      Console.WriteLine ("InterstitialAd.LoadAd");
    }

    public bool IsLoaded ()
    {
      Console.WriteLine ("InterstitialAd.IsLoaded false");
      return false;
    }

    public void Show ()
    {
      Console.WriteLine ("InterstitialAd.Show");
    }
  }
}
