using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game in the "Main" scene and reads one command a line until the input ends or the
/// game quits. An optional argument seeds the game's random choices.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string veriKlasoru = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Games");
        Oyun.Baslat(veriKlasoru, args.Length > 0 ? int.Parse(args[0]) : Environment.TickCount);
        Console.WriteLine("commands: " + Oyun.Komutlar);

        string satir;
        while (!Host.QuitRequested && (satir = Console.ReadLine()) != null)
        {
            if (!Oyun.Komut(satir)) { Console.WriteLine("unknown command: " + satir + " (" + Oyun.Komutlar + ")"); }
        }
    }
}
