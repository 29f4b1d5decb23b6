/*
 * Tests for the system helpers: the static ServiceLocator, ObjectCache, the console and UI text
 * loggers, and the Platform screen check. The logger test swaps Console output for a StringWriter
 * and restores it in finally, so a failing assertion does not leave later tests writing into the
 * capture.
 */
using System;
using System.IO;
using Assets.HopliteHero.Scripts.System;
using Assets.HopliteHero.Scripts.System.Logging;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SystemTests : SceneTest
{
    /// <summary>
    /// An empty IService, needed only as a type for the locator to key on.
    /// </summary>
    private class AudioService : IService
    {
    }

    [Fact]
    public void ServiceLocatorFindsWhatWasAddedUntilItIsRemoved()
    {
        AudioService audio = new AudioService();
        ServiceLocator.Add<AudioService>(audio);
        Assert.Same(audio, ServiceLocator.Get<AudioService>());
        Assert.True(ServiceLocator.Remove<AudioService>());
        Assert.Null(ServiceLocator.Get<AudioService>());

        // Removing by instance succeeds once; a second removal of the same instance returns false.
        ServiceLocator.Add<AudioService>(audio);
        Assert.True(ServiceLocator.Remove(audio));
        Assert.False(ServiceLocator.Remove(audio));
        Assert.Null(ServiceLocator.Get<AudioService>());
    }

    [Fact]
    public void ObjectCacheEvictsTheOldestKeyWhenFull()
    {
        ObjectCache<string, int> cache = new ObjectCache<string, int>(1, 2);
        cache.Add("a", 1);
        cache.Add("b", 2);
        // Reading "a" does not keep it. When "c" arrives with two entries already held, "a", the
        // first added, is evicted.
        cache.Get("a");
        cache.Add("c", 3);

        Assert.False(cache.ContainsKey("a"));
        // A missing key gives the default 0, and a null key gives false instead of an exception.
        Assert.Equal(0, cache.Get("a"));
        Assert.Equal(new[] { 2, 3 }, new[] { cache.Get("b"), cache.Get("c") });
        Assert.Equal(2, cache.Count);
        Assert.False(cache.ContainsKey(null));
        // A first argument greater than the second is rejected.
        Assert.Throws<ArgumentException>(() => new ObjectCache<string, int>(3, 2));
    }

    [Fact]
    public void LoggersWriteToTheConsoleAndTheTextTrimmedToMaxLength()
    {
        StringWriter console = new StringWriter();
        TextWriter standardOutput = Console.Out;
        Console.SetOut(console);
        try
        {
            new ConsoleLogger().log("started");
            GameObject logObject = new GameObject("log");
            Text text = logObject.AddComponent<Text>();
            UITextLogger logger = logObject.AddComponent<UITextLogger>();
            logger.log("one");
            logger.log((object)2);
            // Each message is appended after a newline, so the text starts with one. The object
            // overload logs 2 the same way as a string.
            Assert.Equal("\none\n2", text.text);

            logger.maxLength = 5;
            // The text keeps only its last maxLength characters. "\none\n2\nthree" becomes
            // "three", and "three\n45" becomes "ee\n45".
            logger.log("three");
            Assert.Equal("three", text.text);
            logger.log((object)45);
            Assert.Equal("ee\n45", text.text);
        }
        finally
        {
            Console.SetOut(standardOutput);
        }
        // The console receives every message on its own line, without trimming. Carriage returns
        // are removed so that the comparison holds on any line ending.
        Assert.Equal("started\none\n2\nthree\n45\n", console.ToString().Replace("\r", ""));
    }

    [Fact]
    public void IPhoneXIsATallPortraitScreen()
    {
        // SetResolution changes the screen size that the check reads. The tall 1125×2436 portrait
        // counts as an iPhone X, while 1080×1920 does not.
        Screen.SetResolution(1125, 2436, true);
        Assert.True(Platform.IsIPhoneX);
        Screen.SetResolution(1080, 1920, true);
        Assert.False(Platform.IsIPhoneX);
    }
}
