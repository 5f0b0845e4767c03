/*
 * Drives the Menu scene through the Play harness with typed commands such as "tap", "tilt", "run"
 * and "show", then checks which objects are on screen, their label texts, stored preferences and
 * scene loads. Each test begins with a new Play, which resets the scripts' static state and opens
 * preferences, so tests share nothing but must run one at a time.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void EachButtonMovesTheCameraToItsPanelAndYesQuits()
    {
        var play = new Play();
        // "show" prints the level and each menu object with its position and text; carriage
        // returns are stripped so the comparison holds on any line-ending convention.
        Assert.Equal("Level: Menu\n  NewGame (-9.00, 18.50, -22.00) text \"New Game\"\n  Garage (-9.00, 17.00, -22.00) text \"Garage\"\n"
            + "  Settings (-9.00, 15.50, -22.00) text \"Settings\"\n  Exit (-9.00, 14.00, -22.00) text \"Exit\"\n"
            + "  JointScore (-14.00, 18.00, -22.00) text \"Joint\\n score\"\n  Score (-14.00, 16.50, -22.00) text \"0\"\n",
            play.Do("show").Replace("\r", ""));

        play.Do("tap Settings");
        Assert.True(Play.Shown("LangRU") && Play.Shown("Calibration") && Play.Shown("BackMenu"));
        Assert.False(Play.Shown("NewGame"));
        play.Do("tap Calibration");
        Assert.True(Play.Shown("Start") && Play.Shown("BackSettings"));
        Assert.False(Play.Shown("BackMenu"));
        play.Do("tap BackSettings", "tap BackMenu");
        Assert.True(Play.Shown("NewGame"));

        play.Do("tap Exit");
        Assert.True(Play.Shown("Yes") && Play.Shown("No"));
        Assert.False(Play.Shown("Exit"));
        play.Do("tap No");
        Assert.True(Play.Shown("Exit"));
        // Yes exists only while the exit prompt is open, so tapping it after No prints a message
        // instead of quitting.
        Assert.Equal("Yes is not on screen\n", play.Do("tap Yes").Replace("\r", ""));
        play.Do("tap Exit", "tap Yes");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void LanguageSwitchesEveryLabelAndHoldsAfterARestart()
    {
        // A real file lets preferences outlive one Play, so the second Play below sees the
        // language saved by the first.
        var file = Path.GetTempFileName();
        var play = new Play(file);
        play.Do("tap Settings", "tap LangRU");
        Assert.Equal(new[] { "Язык", "Калибровка", "Назад" }, new[] { Play.Text("LanguageLabel"), Play.Text("Calibration"), Play.Text("BackMenu") });
        play.Do("tap LangEN");
        Assert.Equal(new[] { "Language", "Сalibration", "Back" }, new[] { Play.Text("LanguageLabel"), Play.Text("Calibration"), Play.Text("BackMenu") });

        play.Do("tap LangRU");
        play = new Play(file);
        play.Do("run 1");
        Assert.Equal(new[] { "Новая игра", "Общий\n счёт" }, new[] { Play.Text("NewGame"), Play.Text("JointScore") });
        File.Delete(file);
    }

    [Fact]
    public void CalibrationStoresTheRestingTiltNegated()
    {
        var play = new Play();
        play.Do("tap Settings", "tap Calibration", "tilt 0.2", "tap Start");
        // A resting tilt of 0.2 is saved as -0.2.
        Assert.Equal(-0.2f, PlayerPrefs.GetFloat("Calibr"));
        Assert.True(Play.Shown("Achieved") && Play.Shown("BackCalibration"));
        play.Do("tap BackCalibration");
        Assert.True(Play.Shown("Start"));
    }

    [Fact]
    public void OnlyTheFifteenthPressOfLangENAddsTheBonus()
    {
        var play = new Play();
        // Set after constructing Play, since the constructor opens the preferences store.
        PlayerPrefs.SetInt("Score", 7);
        play.Do("tap Settings");
        for (int press = 1; press <= 16; press++)
        {
            play.Do("tap LangEN");
            // Presses 1 to 14 leave 7; press 15 adds 5000 to give 5007, and press 16 adds nothing
            // more.
            Assert.Equal(press >= 15 ? 5007 : 7, PlayerPrefs.GetInt("Score"));
        }
        play.Do("tap BackMenu");
        Assert.Equal("5007", Play.Text("Score"));
    }

    [Fact]
    public void NewGameAndGarageLoadTheirScenes()
    {
        var play = new Play();
        Assert.Contains("Level: Game", play.Do("tap NewGame", "show"));
        // A new Play returns to the Menu scene, because tapping NewGame left the Game level
        // loaded.
        play = new Play();
        Assert.Contains("Level: Garage", play.Do("tap Garage", "show"));
    }
}
