// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network is reached and no ad is ever ready.
using System;

namespace UnityEngine.Advertisements
{
  public static class Advertisement
  {
    public static void Initialize (string gameId, bool testMode)
    {
      Console.WriteLine ("Advertisement.Initialize " + gameId + " " + testMode);
    }

    public static bool IsReady ()
    {
      Console.WriteLine ("Advertisement.IsReady false");
      return false;
    }

    public static void Show ()
    {
      Console.WriteLine ("Advertisement.Show");
    }
  }
}
