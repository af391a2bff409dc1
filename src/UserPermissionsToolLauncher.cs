using System.IO;

namespace BrariVan.Tool.UserPermissionsTool
{
	/// <summary>The names a launcher builds the tool's command line from, and the error file it reads back.</summary>
	public static class UserPermissionsToolLauncher
	{
		public const string MakeAdminParam = "MakeAdmin";
		public const string DomainUserParam = "DomainUser";
		public const string RightToGrantParam = "RightToGrant";

		/// <summary>Writes the error message to UserPermissionsTool.err in the temp folder, replacing any earlier one.</summary>
		public static void WriteErrorToErrorFile(string errorMessage)
		{
			File.WriteAllText(Path.Combine(Path.GetTempPath(), "UserPermissionsTool.err"), errorMessage);
		}
	}
}
