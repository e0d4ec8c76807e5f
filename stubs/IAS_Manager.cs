// Stand-in for the ad service: it holds the ads it is handed and prints logged events.
using System.Collections.Generic;
using UnityEngine;

public class IAS_Manager
{
    public static IAS_Manager Instance;
    public bool Main_IASReady, Backscreen_IASReady;
    public string BundleID;
    public IAS_Log IAS_Log = new IAS_Log();
    // Ads by kind (backscreen or main) and banner id.
    public Dictionary<(bool, int), (Texture, string)> ads = new();

    public Texture GetAdTexture(int id, bool backscreen) => ads[(backscreen, id)].Item1;

    public string GetAdURL(int id, bool backscreen) => ads[(backscreen, id)].Item2;
}

public class IAS_Log
{
    public void LogEvent(string category, string action, string label, int value) => Debug.Log(string.Join(", ", category, action, label, value));
}
