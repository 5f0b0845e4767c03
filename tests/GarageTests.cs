/*
 * Checks the garage shop through Play: paint, wheels and the Speed, Braking and Controll upgrades
 * are paid for from the Score kept in PlayerPrefs. A buy that the score covers asks Yes or No, one
 * it does not cover shows ErrorText until OK is tapped, and a thing already owned is worn without
 * asking. Garage saves the score and then opens the garage; the tests change the score or the
 * levels in PlayerPrefs between taps, and the shop goes by the values in place at each tap.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class GarageTests
{
    private static Play Garage(int score)
    {
        var play = new Play();
        PlayerPrefs.SetInt("Score", score);
        play.Do("tap Garage");
        return play;
    }

    private static int Score { get { return PlayerPrefs.GetInt("Score"); } }

    [Fact]
    public void PaintCostsFiveHundredOnceAndRedIsFree()
    {
        var play = Garage(600);
        play.Do("tap Painting", "tap Black");
        // Black's price must be confirmed; No leaves the paint Red and the 600 untouched.
        Assert.True(Play.Shown("Yes"));
        play.Do("tap No");
        Assert.False(Play.Shown("Yes"));
        Assert.Equal(("Red", 600), (Play.Material("Body"), Score));

        play.Do("tap Black", "tap Yes");
        // Yes pays 500 (600 leaves 100), wears Black, and saves it as bought and as current.
        Assert.Equal(("Black", 100, "yes", "Black"), (Play.Material("Body"), Score, PlayerPrefs.GetString("BuyBodyBlack"), PlayerPrefs.GetString("CurrentBody")));
        // A bought colour's price text becomes a space; Yellow still shows 500, and Cash shows the
        // 100 left.
        Assert.Equal((" ", "500", "100"), (Play.Text("BlackInfo"), Play.Text("YellowInfo"), Play.Text("Cash")));

        play.Do("tap Yellow");
        // Yellow at 500 is beyond the 100 left, so ErrorText shows until OK is tapped.
        Assert.True(Play.Shown("ErrorText"));
        play.Do("tap OK");
        Assert.False(Play.Shown("ErrorText"));
        play.Do("tap Red");
        Assert.Equal(("Red", "Red"), (Play.Material("Body"), PlayerPrefs.GetString("CurrentBody")));
        // Red costs nothing; going back to the bought Black asks nothing and charges nothing.
        play.Do("tap Black");
        Assert.False(Play.Shown("Yes"));
        Assert.Equal(("Black", 100), (Play.Material("Body"), Score));
    }

    [Fact]
    public void PaintAndWheelsNeedTheirWholePrice()
    {
        foreach (var (menu, item, price) in new[] { ("Painting", "White", 500), ("Disk", "DiskMod4", 1000) })
        {
            // One short of the price shows ErrorText and no prompt; the exact price brings up the
            // Yes prompt.
            var play = Garage(price - 1);
            play.Do("tap " + menu, "tap " + item);
            Assert.True(Play.Shown("ErrorText") && !Play.Shown("Yes"));
            play.Do("tap OK");
            PlayerPrefs.SetInt("Score", price);
            play.Do("tap " + item);
            Assert.True(Play.Shown("Yes") && !Play.Shown("ErrorText"));
        }
    }

    [Fact]
    public void UpgradesCost1000Then2000Then3000AndTheRaceUsesThem()
    {
        var play = Garage(6000);
        play.Do("tap Upgrade");
        Assert.Equal("1000", Play.Text("SpeedInfo"));
        // 6000 pays 1000, 2000 and 3000 in turn, down to 0; after the third level the price text
        // is a space, and a further tap shows MaxText.
        foreach (var (left, next) in new[] { (5000, "2000"), (3000, "3000"), (0, " ") })
        {
            play.Do("tap Speed", "tap Yes");
            Assert.Equal((left, next), (Score, Play.Text("SpeedInfo")));
        }
        Assert.Equal(3, PlayerPrefs.GetInt("SpeedLevel"));
        play.Do("tap Speed");
        Assert.True(Play.Shown("MaxText"));
        play.Do("tap OK");
        Assert.False(Play.Shown("MaxText"));

        play.Do("tap Back", "tap Back", "tap NewGame");
        // Speed level 3 makes the race's cap 1, as in the levels test of the race.
        Assert.Equal(1f, MovePlayer._maxSpeed);
    }

    [Fact]
    public void EachUpgradeAsksThePriceOfItsNextLevel()
    {
        foreach (var name in new[] { "Braking", "Speed", "Controll" })
        {
            for (int level = 0; level <= 2; level++)
            {
                // Level L costs 1000 × (L + 1), so 1000 from level 0, 2000 from 1 and 3000 from 2;
                // each is paid down to exactly 0 and raises the level by one.
                int price = 1000 * (level + 1);
                var play = Garage(price - 1);
                // Set after entering the garage and before opening Upgrade, so the level is read
                // on the taps that follow.
                PlayerPrefs.SetInt(name + "Level", level);
                play.Do("tap Upgrade", "tap " + name);
                Assert.True(Play.Shown("ErrorText"));
                PlayerPrefs.SetInt("Score", price);
                play.Do("tap OK", "tap " + name, "tap Yes");
                Assert.Equal((0, level + 1), (Score, PlayerPrefs.GetInt(name + "Level")));
            }
        }
    }

    [Fact]
    public void WheelsCost1000OnceAndTheChoiceHoldsIntoTheRace()
    {
        var file = Path.GetTempFileName();
        // The same file is given to both Plays, and the second one still sees Disk2 chosen, both
        // in the garage and in the race.
        var play = new Play(file);
        PlayerPrefs.SetInt("Score", 1000);
        play.Do("tap Garage", "tap Disk", "tap DiskMod2", "tap Yes");
        Assert.True(Play.Shown("Disk2") && !Play.Shown("Disk1"));
        // Buying DiskMod2 for 1000 leaves 0, saves Disk2 and blanks its price, while DiskMod3
        // still shows 1000.
        Assert.Equal((0, "Disk2", " ", "1000"), (Score, PlayerPrefs.GetString("CurrentDisk"), Play.Text("DiskMod2Info"), Play.Text("DiskMod3Info")));
        // Switching to the free DiskMod1 and then back to the bought DiskMod2 brings no prompt
        // either way.
        play.Do("tap DiskMod1");
        Assert.True(Play.Shown("Disk1") && !Play.Shown("Disk2"));
        play.Do("tap DiskMod2");
        Assert.True(Play.Shown("Disk2") && !Play.Shown("Disk1") && !Play.Shown("Yes"));

        play = new Play(file);
        play.Do("tap Garage");
        Assert.True(Play.Shown("Disk2") && !Play.Shown("Disk1"));
        play.Do("tap Back", "tap NewGame");
        Assert.True(Play.Shown("Disk2") && !Play.Shown("Disk1"));
        File.Delete(file);
    }

    [Fact]
    public void DragTurnsTheCarAndBackLeadsOutMenuByMenu()
    {
        var play = Garage(0);
        // Dragging 30 turns the car -30 degrees about y: the rotation's y and w are -sin 15° and
        // cos 15°, and its forward gets x = -0.5.
        Assert.Contains("Body (0.00, -1.00, 10.00) rotation (0.00, -0.26, 0.00, 0.97) material Red", play.Do("drag 30", "show"));
        Assert.Equal(-0.5f, (GameObject.Find("Car").transform.rotation * Vector3.forward).x, 0.0001f);
        foreach (var menu in new[] { "Painting", "Upgrade", "Disk" })
        {
            play.Do("tap " + menu);
            // Each submenu hides the main garage buttons, and Back brings them back; Back from the
            // main garage loads Menu.
            Assert.False(Play.Shown("Painting"));
            play.Do("tap Back");
            Assert.True(Play.Shown("Painting"));
        }
        play.Do("tap Back");
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
