// Starts the game as Unity would, with scene 0 (the level menu), then runs one frame for each line
// read from standard input, until the input ends.
using System;
using UnityEngine.SceneManagement;

Scenes.Register();
SceneManager.LoadScene(0);
Host.Line("wait " + Host.FrameSeconds);
string line;
while ((line = Console.ReadLine()) != null)
    Host.Line(line);
