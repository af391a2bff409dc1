using System;
using BrariVan.Utility.Common;
using System.Threading;

namespace BrariVan.Tool.UserPermissionsTool
{
	internal partial class UserPermissionsTool
	{
		#region Execution Methods
		private string _domainName = string.Empty;
		private string _userName = string.Empty;
		private string _domainUser = string.Empty;
		private string _rightToGrant = string.Empty;
		private string _errorMessage = string.Empty;

		/// <summary>
		/// The execute method takes care of doing all the grunt work.
		/// </summary>
		private UserPermissionsToolResultCode Execute()
		{
			// Check if we need to add the specified user to the "Local Administrators" group.
			try
			{
				// The admin step runs before the grant, so a failure here returns AddToAdminError
				// and no right is granted.
				if (MakeAdmin)
				{
					// Add the DomainUser to the Admin group
					UserRightsUtility.AddUserToAdministratorsGroup(DomainName, UserName);
				}
			}
			catch (Exception e)
			{
				ErrorMessage = SystemUtility.GetErrorResourceString(UnableToAddUserToAdminGroupKeyName + Thread.CurrentThread.CurrentCulture.Name, UnableToAddUserToAdminGroup);
				ErrorMessage = string.Format(ErrorMessage, e.Message);
				return UserPermissionsToolResultCode.AddToAdminError;
			}

			// Check if we need to grant the user a specific right
			string retVal;
			try
			{
                if (ValueUtility.IsNotEmptyOrNullString(RightToGrant))
				{
					retVal = this.GrantUserRight();
					// A non-empty string from GrantUserRight is an error text, while null means
					// success.
					if (ValueUtility.IsNotEmptyOrNullString(retVal))
					{
						ErrorMessage = SystemUtility.GetErrorResourceString(UnableToGrantRightToUserKeyName+Thread.CurrentThread.CurrentCulture.Name, UnableToGrantRightToUser);
						ErrorMessage = string.Format(ErrorMessage, RightToGrant, retVal);
						return UserPermissionsToolResultCode.GrantRightError;
					}
				}
			}
			catch (Exception e)
			{
				// This path formats the fallback text directly instead of looking up a localized
				// string; an invalid right name that Enum.Parse rejects ends up here.
				ErrorMessage = string.Format(UnableToGrantRightToUser, RightToGrant, e.Message);
				return UserPermissionsToolResultCode.GrantRightError;
			}

			return UserPermissionsToolResultCode.Success;
		}

		/// <summary>
		/// This method handles the granting of a specific right to a user.
		/// </summary>
		/// <returns>String indicating an error or null to indicate success.</returns>
		private string GrantUserRight()
		{
			// build the combined user name
			string domainUserName = StringUtility.CombineDomainUserName(DomainName, UserName);
			// get the right to grant
			UserPrivilegeName rightToGrant = (UserPrivilegeName)Enum.Parse(typeof(UserPrivilegeName), RightToGrant, true);
			// declare return vars
			string returnError;
			// The numeric error code is received but not used; only the text is reported.
			int returnErrorCode;
			if (!UserRightsUtility.AddPrivilege(domainUserName, rightToGrant, out returnError, out returnErrorCode))
				return returnError;
			return null;

		}
		#endregion

	}
}
