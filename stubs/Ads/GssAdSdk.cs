// Stand-in for the GSS ad SDK (GssAdSdk): its network delegate and handler, TenlogixAds and the Android addresses; no ad network is reached.
using System;
using UnityEngine;

namespace GssAdSdk
{
  public abstract class GSSNetworkHandlerDelegate : MonoBehaviour
  {
    public abstract void NetworkCallSuccess (string data);

    public abstract void NetworkCallFailure (string errorMsg);
  }

  public static class GSSNetworkHandler
  {
    public static void networkCall (GSSNetworkHandlerDelegate handler)
    {
      Console.WriteLine ("GSSNetworkHandler.networkCall");
      handler.NetworkCallFailure ("no network");
    }
  }

  public static class TenlogixAds
  {
    public static bool tenlogixAdsSdk_initialized => false;

    public static void init (string data)
    {
      Console.WriteLine ("TenlogixAds.init " + (data ?? "null"));
    }

    public static void onApplicationQuit ()
    {
      Console.WriteLine ("TenlogixAds.onApplicationQuit");
    }
  }

  public static class AdNetworkID_Android
  {
    public const string MORE_APPS_URL = "http://kidsapps.example/more-apps.html";
    public const string RateApp_URL = "http://kidsapps.example/rate-app.html";
  }
}
