namespace PewPew
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main(string[] args)
		{
			// Disposing the game after Run returns releases its graphics resources.
			using (PewPew game = new PewPew())
				game.Run();
		}
	}
}
