// Stand-in for the Android native plug-in, a device that is not rebuilt: a dialog writes its title
// and text and waits for the host's answer; the app info gives the player setting
// Application.bundleIdentifier after the next Update, as the device answers later.
using System;
using UnityEngine;

public enum AndroidDialogResult { YES, NO, RATED, REMIND, DECLINED, CLOSED }

public class AndroidDialog
{
    /// <summary>The dialog on screen, which the host answers.</summary>
    public static AndroidDialog Open { get; private set; }

    public event Action<AndroidDialogResult> ActionComplete;

    public static AndroidDialog Create(string title, string message) => Show(new AndroidDialog(), title, message);

    protected static T Show<T>(T dialog, string title, string message) where T : AndroidDialog
    {
        Console.WriteLine("Dialog: " + title + " - " + message);
        Open = dialog;
        return dialog;
    }

    public void Answer(AndroidDialogResult result)
    {
        Open = null;
        ActionComplete?.Invoke(result);
    }
}

public class AndroidRateUsPopUp : AndroidDialog
{
    public static AndroidRateUsPopUp Create(string title, string message, string url) =>
        Show(new AndroidRateUsPopUp(), title, message + " " + url);
}

public static class AndroidNativeUtility
{
    public static void OpenAppRatingPage(string url) => Application.OpenURL(url);
}

public class PackageAppInfo
{
    public string packageName;
}

public static class SA_Singleton<T> where T : new()
{
    public static T instance { get; } = new T();
}

public class AndroidAppInfoLoader
{
    public static event Action<PackageAppInfo> ActionPacakgeInfoLoaded;

    public void LoadPackageInfo() => Host.deviceAnswers.Add(() =>
        ActionPacakgeInfoLoaded?.Invoke(new PackageAppInfo { packageName = Application.bundleIdentifier }));
}
