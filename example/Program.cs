using System;
using UnityEngine;

/// <summary>
/// Loads the scene and plays it a typed line at a time, printing the screen after each line, until
/// the input ends or the exit button quits the application.
/// </summary>
public class Program
{
    static bool quit = false;

    public static void Main()
    {
        Application.quitting += () => quit = true;
        Scene scene = Scene.Load();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                scene.Play(line);
            }
            catch (Exception e)
            {
                // As in the engine, a handler's exception is reported and the game goes on.
                Console.Error.WriteLine(e.GetType().Name + ": " + e.Message);
            }
            Console.WriteLine(scene.Screen());
        }
    }
}
