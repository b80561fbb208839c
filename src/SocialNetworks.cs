/*
 * Shares a title and URL, joined by a newline, through an Android Java plugin class. Each call
 * fetches an object from that class's static instance method and keeps both in static fields.
 */
using UnityEngine;

public class SocialNetworks
{
    public static AndroidJavaClass pluginClass;
    public static AndroidJavaObject jObject;


    public static void ShareURL(string title, string url)
    {

        pluginClass = new AndroidJavaClass("com.myplugin.test.ShareClass");

        jObject = pluginClass.CallStatic<AndroidJavaObject>("instance");

        jObject.Call("ShareOnClick", title + "\n" + url);

    }
}
