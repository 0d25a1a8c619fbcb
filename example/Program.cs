/// <summary>
/// Starts the game at the scene named or numbered by the first argument (default 0), then runs the
/// commands read from standard input, one a line, until it ends.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		GameDriver driver = new GameDriver();
		driver.Load(args.Length > 0 ? args[0] : "0");
		string line;
		while ((line = System.Console.ReadLine()) != null)
			driver.Run(line);
	}
}
