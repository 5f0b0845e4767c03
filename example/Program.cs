using System;
using UnityEngine;

// The start: the "Menu" scene, then one typed command a line until the game quits or input ends.
// Settings and the banked score are kept in playerprefs.txt in the current folder.
PlayerPrefs.Open("playerprefs.txt");
Host.Start();
var host = new Host(Console.Out);
host.Command("help");
string line;
while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
{
    host.Command(line);
}
