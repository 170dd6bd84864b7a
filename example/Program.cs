// Starts the game and reads one command a line from standard input until its end or `quit`.
using System;
using UnityEngine;

var player = new Player();
Console.Write(Player.Report());
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
	Console.Write(player.Run(line) + "\n");
