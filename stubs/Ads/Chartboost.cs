// Stand-in for the Chartboost SDK (ChartboostSDK): no ad network is reached and no interstitial is ever cached.
using System;

namespace ChartboostSDK
{
  public class CBLocation
  {
    public static readonly CBLocation Default = new CBLocation ();

    public override string ToString ()
    {
      return "Default";
    }
  }

  public static class Chartboost
  {
    public static bool hasInterstitial (CBLocation location)
    {
      Console.WriteLine ("Chartboost.hasInterstitial " + location + " false");
      return false;
    }

    public static void cacheInterstitial (CBLocation location)
    {
      Console.WriteLine ("Chartboost.cacheInterstitial " + location);
    }

    public static void showInterstitial (CBLocation location)
    {
      Console.WriteLine ("Chartboost.showInterstitial " + location);
    }
  }
}
