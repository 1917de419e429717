// Stand-in for the ad plug-in: no ad network is reached; showing an ad prints one line.
public class AndroidUnity
{
    public static readonly AndroidUnity Instance = new();
    public void ShowAd() => System.Console.WriteLine("Ad shown");
}
