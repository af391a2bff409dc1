namespace BrariVan.Utility.Common
{
	/// <summary>Splits and joins DOMAIN\user names.</summary>
	public static class StringUtility
	{
		/// <summary>Splits at the first '\'; without one, the domain is empty and the whole is the user name.</summary>
		public static void SplitDomainUserName(string domainUserName, out string domainName, out string userName)
		{
			int separator = domainUserName.IndexOf('\\');
			domainName = separator < 0 ? string.Empty : domainUserName.Substring(0, separator);
			userName = domainUserName.Substring(separator + 1);
		}

		/// <summary>DOMAIN\user, or the user name alone when the domain is empty.</summary>
		public static string CombineDomainUserName(string domainName, string userName)
		{
			return ValueUtility.IsEmptyOrNullString(domainName) ? userName : domainName + "\\" + userName;
		}
	}
}
