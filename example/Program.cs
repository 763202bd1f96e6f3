// Plays the Unity player's part, and no more: it runs the scripts as the player, the activity and the
// GDT ad SDK would call them.
using System.Linq;
using System.Reflection;
using Tencent.GDT;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

// After the first scene loads, every [RuntimeInitializeOnLoadMethod] runs.
foreach (MethodInfo method in typeof(BBTemplateScript).Assembly.GetTypes().SelectMany(t => t.GetMethods(any)).Where(m => m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))))
{
	method.Invoke(null, null);
}

// The Director awakes with its Result text set in the inspector.
Director director = new Director { Result = new Text() };
typeof(Director).GetMethod("Awake", any).Invoke(director, null);
Debug.Log("Root check: " + director.Result.text);

// A button asks for a rewarded ad; the activity answers through UnitySendMessage.
ADManager ads = new ADManager { OnRewarded = new UnityEvent() };
ads.OnRewarded.AddListener(() => Debug.Log("Rewarded"));
ads.ReadyAD();
ads.LoadAD();
ads.onLoaded();
ads.onRewarded();

// The GDT interstitial ad loads, fails once, then plays its video to the end.
AdHelper helper = new AdHelper(() => Debug.Log("Interstitial loaded"), () => Debug.Log("Interstitial rewarded"));
helper.OnAdLoaded();
helper.OnError(new AdError(5004, "no fill"));
Debug.Log("Tip: " + GameObject.Find("Tip").GetComponent<Text>().text);
helper.OnVideoCompleted();
