namespace BrariVan.Tool.UserPermissionsTool
{
	/// <summary>The exit codes of the tool.</summary>
	public enum UserPermissionsToolResultCode
	{
		Success = 0,
		InvalidParameters = 1,
		AddToAdminError = 2,
		GrantRightError = 3
	}
}
