/*
 * On Awake, calls isSuEnable on a new LibMain Java object and shows the returned bool as text.
 */
using UnityEngine;

using UnityEngine.UI;
public class Director : MonoBehaviour
{

    public Text Result;

    void Awake()
    {
        AndroidJavaObject javaObject = new AndroidJavaObject("com.example.mylibrary.LibMain");
        Result.text = javaObject.Call<bool>("isSuEnable").ToString();
    }
   
}
