using System;
using System.Threading;
using BrariVan.Utility.Common;

namespace BrariVan.Tool.UserPermissionsTool
{
	internal partial class UserPermissionsTool
	{
		/// <summary>
		/// Process entry point. The Main method simply creates a new UserPermissionsTool object and kicks off the process.
		/// </summary>
		/// <param name="args">The command line arguments passed to the tool.</param>
		/// <returns>The Return code of the tool.</returns>
		private static int Main(string[] args)
		{
			int retVal = 0;
			// create a new UserPermissionsTool object and kick it off
			UserPermissionsTool userPermissionsTool = new UserPermissionsTool();
			// parse the command line.
			if (!userPermissionsTool.ParseCmdLine(args))
			{
				// The resource key is the base key with the current culture name appended; the
				// constant is the fallback text when no localized string is found.
				userPermissionsTool.ErrorMessage = SystemUtility.GetErrorResourceString(InvalidParametersKeyName + Thread.CurrentThread.CurrentCulture.Name, InvalidParameters);
				retVal = (int)UserPermissionsToolResultCode.InvalidParameters;
			}
			else
			{
				retVal = (int)userPermissionsTool.Execute();
			}

			// Only a nonzero result writes the error file, so success leaves it untouched.
			if (retVal != (int)UserPermissionsToolResultCode.Success)
			{
				// write error to error file
				UserPermissionsToolLauncher.WriteErrorToErrorFile(userPermissionsTool.ErrorMessage);
			}

			// Environment.Exit ends the process here with retVal as the exit code, so the return
			// below is never reached.
			Environment.Exit(retVal);

			return retVal;
		}

	}
}
