using System.Collections.Specialized;

namespace BrariVan.Utility.Common
{
	/// <summary>Command line arguments by name, keys case-insensitive.</summary>
	public class CommandArgumentsDictionary : StringDictionary
	{
	}

	/// <summary>Parses a command line.</summary>
	public static class CommandArguments
	{
		/// <summary>Stores Name=Value under Name, and any other argument under its position.</summary>
		public static CommandArgumentsDictionary Parse(string[] args)
		{
			CommandArgumentsDictionary arguments = new CommandArgumentsDictionary();
			for (int i = 0; i < args.Length; i++)
			{
				int equals = args[i].IndexOf('=');
				if (equals > 0)
					arguments[args[i].Substring(0, equals)] = args[i].Substring(equals + 1);
				else
					arguments[i.ToString()] = args[i];
			}
			return arguments;
		}
	}
}
