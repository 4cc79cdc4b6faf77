using System;

// dotnet run --project example [-- DIR]: reads one command a line, see README.
class Program {
	static void Main(string[] args) {
		Game game = new Game(args.Length > 0 ? args[0] : null);
		Console.WriteLine("DIR " + game.Dir);
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				game.Do(line);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentNullException) {
				Console.WriteLine("bad command: " + line);
			}
		}
	}
}
