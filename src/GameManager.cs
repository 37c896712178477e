using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public class GameManager {
	public static GameManager Instance = new GameManager();

	// The game's texts, one "id<TAB>text" a line in GameText.txt beside the program.
	Dictionary<int, string> gameTexts = File.ReadLines(Path.Combine(AppContext.BaseDirectory, "GameText.txt"))
		.Select(line => line.Split('\t', 2))
		.ToDictionary(parts => int.Parse(parts[0]), parts => parts[1]);

	public string GetGameTextByID( int id ) {
		return gameTexts[id];
	}
}
