using System.Resources;

namespace BrariVan.Utility.Common
{
	/// <summary>System helpers.</summary>
	public static class SystemUtility
	{
		/// <summary>The text stored under the key in the ErrorStrings resource, else the default text.</summary>
		public static string GetErrorResourceString(string key, string defaultText)
		{
			ResourceManager errorStrings = new ResourceManager("BrariVan.Utility.Common.ErrorStrings", typeof(SystemUtility).Assembly);
			return errorStrings.GetString(key) ?? defaultText;
		}
	}
}
