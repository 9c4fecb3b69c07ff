// Starts the game with the data folder given as the first argument and reads a player's commands,
// one a line, from stdin until quit, the game's own Quit, or the end of input.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Domacin domacin = new Domacin(args.Length > 0 ? args[0] : "podaci", Console.WriteLine);
        string linija;
        while (!Motor.Zavrseno && (linija = Console.ReadLine()) != null && linija.Trim() != "quit")
            domacin.Komanda(linija);
    }
}
