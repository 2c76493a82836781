// The start: the engine's part for the game's scripts, on the engine stand-in in stubs/. It plays on a
// copy of the database in Data/ beside it, kept between runs as a phone keeps its data.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        string data = Path.Combine(AppContext.BaseDirectory, "Data");
        Directory.CreateDirectory(data);
        if (!File.Exists(Path.Combine(data, "new_baza.bytes")))
            File.Copy(Path.Combine(AppContext.BaseDirectory, "new_baza.bytes"), Path.Combine(data, "new_baza.bytes"));
        Application.quitting += () => Environment.Exit(0);
        var host = new Host(data);
        Console.Write(host.Screen());
        string line;
        while ((line = Console.ReadLine()) != null) Console.Write(host.Do(line));
    }
}
