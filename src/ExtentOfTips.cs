using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a message as a tip: a new GameObject named "Tip" with a Text in the given colour.
/// </summary>
public static class ExtentOfTips
{
    public static void Fly(string message, Color color)
    {
        Text tip = new GameObject("Tip").AddComponent<Text>();
        tip.text = message;
        tip.color = color;
    }
}
