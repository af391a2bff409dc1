using BrariVan.Utility.Common;

namespace BrariVan.Tool.UserPermissionsTool
{
	internal partial class UserPermissionsTool
	{
		private const string InvalidParameters = "The parameters entered are invalid.";
		/// <summary>
		/// Each key name ends with a dot so a culture name such as "en-US" can be appended to form
		/// the full resource key.
		/// </summary>
		private const string InvalidParametersKeyName = "UserPermissionsTool.Error1.Text.";
		private const string UnableToAddUserToAdminGroup = "Could not add user to the local Administrators Group: {0}";
		private const string UnableToAddUserToAdminGroupKeyName = "UserPermissionsTool.Error2.Text.";
		/// <summary>
		/// {0} receives the right name and {1} the error text.
		/// </summary>
		private const string UnableToGrantRightToUser = "Could not grant user {0} right: {1}";
		private const string UnableToGrantRightToUserKeyName = "UserPermissionsTool.Error3.Text.";

		private bool _makeAdmin = false;
		private CommandArgumentsDictionary _programArguments = null;

		private bool MakeAdmin
		{
			get
			{
				return this._makeAdmin;
			}
			set
			{
				this._makeAdmin = value;
			}
		}

		private string DomainName
		{
			get { return this._domainName; }
			set { this._domainName = value; }
		}

		private string UserName
		{
			get { return this._userName; }
			set { this._userName = value; }
		}

		private string DomainUser
		{
			get { return this._domainUser; }
			set
			{
				this._domainUser = value;
				// Setting DomainUser also sets DomainName and UserName from the split, so those
				// two always follow the last DomainUser assigned.
				StringUtility.SplitDomainUserName(this._domainUser, out this._domainName, out this._userName);
			}
		}

		private string RightToGrant
		{
			get
			{
				return this._rightToGrant;
			}
			set
			{
				this._rightToGrant = value;
			}
		}

		/// <summary>
		/// Returns the parsed command line arguments.
		/// </summary>
		private CommandArgumentsDictionary ProgramArguments
		{
			get { return  this._programArguments ; }
			set { this._programArguments = value ; }
		}

		/// <summary>
		/// Returns the error message, if any.
		/// </summary>
		private string ErrorMessage
		{
			get { return  this._errorMessage ; }
			set { this._errorMessage = value ; }
		}

		/// <summary>
		/// This method parses the command line.
		/// </summary>
		/// <param name="args">The command line arguments.</param>
		/// <returns>True if the parameters are found to be valid, false otherwise.</returns>
		private bool ParseCmdLine(string[] args)
		{
			ProgramArguments = CommandArguments.Parse(args);

			// check if no parameters passed	
			if (ProgramArguments.Count == 0)
				return false;

			// check if MakeAdmin
			if (ProgramArguments.ContainsValue(UserPermissionsToolLauncher.MakeAdminParam) == true)
				MakeAdmin = true;

			// check if we have a domain user
			if (ProgramArguments[UserPermissionsToolLauncher.DomainUserParam] != null)
				DomainUser = ProgramArguments[UserPermissionsToolLauncher.DomainUserParam];

			// check if we have a right to grant
			if (ProgramArguments[UserPermissionsToolLauncher.RightToGrantParam] != null)
				RightToGrant = ProgramArguments[UserPermissionsToolLauncher.RightToGrantParam];


			// Passing neither MakeAdmin nor a right still passes this check, and Execute then does
			// nothing and returns success.
			return this.SanityCheckParams();

		}

		/// <summary>
		/// This method does a sanity check of the given parameters.
		/// </summary>
		/// <returns>True if the parameters are found to be valid, false otherwise.</returns>
		private bool SanityCheckParams()
		{
			// check that if user wants to Make user admin then the DomainUser parameter is not empty
			if (MakeAdmin && ValueUtility.IsEmptyOrNullString(DomainUser))
				return false;

			// check that if user actually wants to grant a right to a user that the domain user is not empty
			if(ValueUtility.IsNotEmptyOrNullString(RightToGrant) && ValueUtility.IsEmptyOrNullString(DomainUser))
				return false;

			// The right name is not checked here; an unknown name fails only later, during parsing
			// in GrantUserRight.
			return true;
		}


	}
}
