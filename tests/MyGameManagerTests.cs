using NUnit.Framework;

public class MyGameManagerTests : GameTest
{
    [Test]
    public void StartSendsLaunchAndSessionAndStartsAds()
    {
        new MyGameManager().Start();

        // Expects exactly two events in this order: the first-launch event, then a session start
        // carrying a session value of 0.
        Assert.That(DevToDev.Analytics.events, Is.EqualTo(new[] { E("LAUNCH_FIRST_TIME"), E("LAUNCH_SESSION_START", "session", 0) }));
        Assert.That(MyGameManager.firstLaunchBegin && MyGameManager.firstLaunchComplete, Is.True);
        Assert.That(MyAppodeal.instance.isInit, Is.True);

        // Clearing both flags and then starting a new manager checks that the first-launch path
        // does not run again on a later start.
        MyGameManager.firstLaunchBegin = MyGameManager.firstLaunchComplete = false;
        new MyGameManager().Start();
        Assert.That(MyGameManager.firstLaunchBegin || MyGameManager.firstLaunchComplete, Is.False);
    }
}
