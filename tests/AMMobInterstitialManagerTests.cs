using System.Reflection;
using UnityEngine;
using Xunit;

public class AMMobInterstitialManagerTests
{
    private static readonly AMMobInterstitialManager manager;

    static AMMobInterstitialManagerTests()
    {
        manager = new AMMobInterstitialManager();
    }

    [Fact]
    public void frameRecordsTurnedOrientation()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        MonoBehaviour.runFrame();
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        MonoBehaviour.runFrame();
        var field = typeof(AMMobInterstitialManager).GetField("currentOrientation", BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.Equal(ScreenOrientation.LandscapeLeft, field.GetValue(manager));
    }
}
