using System;

/// <summary>
/// Writes each message as one line, with its level, to standard output.
/// </summary>
class Logger
{
	public static void Debug(string message)
	{
		Console.WriteLine("DEBUG " + message);
	}

	public static void Info(string message)
	{
		Console.WriteLine("INFO  " + message);
	}
}
