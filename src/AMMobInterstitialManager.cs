/*
 * Forwards ad and timing requests from Unity to static methods of the Android Java class
 * com.am.events.Event, choosing each method by its name. Every public static method passes a
 * constant name to one of three helpers, which creates a fresh AndroidJavaObject, calls the
 * method, and disposes the object. Failures are logged and turned into default return values. Each
 * frame, Update also records the screen orientation. The private handlers raise static events for
 * any subscribers.
 */
using System;
using UnityEngine;

public class AMMobInterstitialManager : MonoBehaviour
{
    #region Private parameters of method.


    private const string SHOW_INTERSTITIAL = "showInterstitial";

    private const string SHOW_INTERSTITIAL_ON_EXIT = "showInterstitialOnExit";

    private const string SHOW_MANDATORY_INTERSTITIAL = "showMandatoryInterstitial";

    private const string SET_INTERSTITIAL_LISTENER = "setInterstitialListener";

    private const string GET_CHECKING_FOR_UPDATE_TIME = "getCheckingForUpdateTime";

    private const string GET_DOWNLOADING_TIME = "getDownloadingTime";

    private const string GET_INSTALLING_TIME = "getInstallingTime";

    #endregion

    #region Private properties.

    private ScreenOrientation currentOrientation;

    #endregion

    #region Public parameters of method.

    public static event Action interstitialLoadedEvent;


    public static event Action interstitialFailedEvent;

    #endregion


    #region Orientation
    void Update()
    {
        checkOrientation();
    }

    private void checkOrientation()
    {
        // A field that has never been set holds 0, so the first Update always records the
        // orientation and calls onOrientationChanged once. After that, it is called only when
        // Screen.orientation differs.
        if (currentOrientation == 0 || currentOrientation != Screen.orientation)
        {
            currentOrientation = Screen.orientation;
            onOrientationChanged();
        }
    }

    private void onOrientationChanged()
    {
    }
    #endregion

    #region Events
	
    private void onInterstitialLoaded()
    {
        // The null check stops a NullReferenceException when nobody has subscribed.
        if (interstitialLoadedEvent != null) interstitialLoadedEvent();
    }
	
    private void onInterstitialFailed()
    {
        if (interstitialFailedEvent != null) interstitialFailedEvent();
    }
	
    public static void showInterstitial()
    {
        callVoidMethod(SHOW_INTERSTITIAL);
    }

    public static void showInterstitialOnExit()
    {
        callVoidMethod(SHOW_INTERSTITIAL_ON_EXIT);
    }

    public static void showMandatoryInterstitial()
    {
        callVoidMethod(SHOW_MANDATORY_INTERSTITIAL);
    }

    /// <summary>
    /// Returns false both when the Java side answers false and when the call throws, so callers
    /// cannot tell the two apart.
    /// </summary>
    public static bool setInterstitialListener()
    {
        return callBoolMethod(SET_INTERSTITIAL_LISTENER);
    }

    /// <summary>
    /// Returns 0 if the call fails, so 0 may mean either a real zero or an error.
    /// </summary>
    public static int getCheckingForUpdateTime()
    {
        return callIntMethod(GET_CHECKING_FOR_UPDATE_TIME);
    }

    public static int getDownloadingTime()
    {
        return callIntMethod(GET_DOWNLOADING_TIME);
    }

    public static int getInstallingTime()
    {
        return callIntMethod(GET_INSTALLING_TIME);
    }

    #endregion

    #region Private methods.

    /**
	 * Call void method by event name, using reflection
	 * @eventName - name of event
	 */
    private static void callVoidMethod(string eventName)
    {
        // Any exception from creating the Java object or from the call is logged and swallowed, so
        // callers never see it.
        try
        {
            using AndroidJavaObject jo = new AndroidJavaObject("com.am.events.Event");
            // The static method is reached through the instance, and the using declaration
            // releases the Java reference when the try block ends.
            jo.CallStatic(eventName);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    /**
	 * Call bool method by event name, using reflection
	 * @eventName - name of event
	 */
    private static bool callBoolMethod(string eventName)
    {
        // Keeps false if the call throws before the assignment.
        bool result = false;
        try
        {
            using AndroidJavaObject jo = new AndroidJavaObject("com.am.events.Event");
            result = jo.CallStatic<bool>(eventName);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        return result;
    }

    /**
	 * Call int method by event name, using reflection
	 * @eventName - name of event
	 */
    private static int callIntMethod(string eventName)
    {
        // Keeps 0 if the call throws before the assignment.
        int result = 0;
        try
        {
            using AndroidJavaObject jo = new AndroidJavaObject("com.am.events.Event");
            result = jo.CallStatic<int>(eventName);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        return result;
    }

    #endregion
}
