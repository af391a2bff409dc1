namespace BrariVan.Utility.Common
{
	/// <summary>Checks on values.</summary>
	public static class ValueUtility
	{
		/// <summary>Null or empty.</summary>
		public static bool IsEmptyOrNullString(string value)
		{
			return string.IsNullOrEmpty(value);
		}

		/// <summary>Not null or empty.</summary>
		public static bool IsNotEmptyOrNullString(string value)
		{
			return !string.IsNullOrEmpty(value);
		}
	}
}
