// Stand-ins for the full-screen ad wrappers of AdMob and StartApp, ad services that are not
// rebuilt: each writes one line saying which ad would show, and shows nothing.
using System;

public class Admob
{
    public static Admob Instance { get; } = new Admob();
    public void TamEkranReklamGoster() => Console.WriteLine("AdMob: full-screen ad would show");
}

public class Start_App
{
    public static Start_App Instance { get; } = new Start_App();
    public void TamEkranReklamGoster() => Console.WriteLine("StartApp: full-screen ad would show");
}
