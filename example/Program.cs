// Does the engine's part that Unity does on a device: builds each scene's objects in code, runs
// frames and turns typed commands into button presses and taps.
using System;
using UnityEngine.SceneManagement;

Scenes.Register();
SceneManager.LoadScene("Menu");
Commands.Run("wait 0");
string line;
while ((line = Console.ReadLine()) != null)
{
    Commands.Run(line);
}
