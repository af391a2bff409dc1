/*
 * Imports the Windows calls that UserRightsUtility uses to find an account's SID, open, use and
 * close the local policy, and add a member to a local group.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BrariVan.Utility.Common
{
	internal static partial class NativeMethods
	{
		/// <summary>
		/// With SetLastError, a caller can read the failure code through Marshal.GetLastWin32Error
		/// after a false result.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern bool LookupAccountName(string systemName, string accountName, byte[] sid, ref uint sidSize, StringBuilder domainName, ref uint domainNameSize, out int sidUse);

		[DllImport("advapi32.dll")]
		internal static extern uint LsaOpenPolicy(IntPtr systemName, ref LSA_OBJECT_ATTRIBUTES objectAttributes, int desiredAccess, out IntPtr policyHandle);

		[DllImport("advapi32.dll")]
		internal static extern uint LsaAddAccountRights(IntPtr policyHandle, byte[] accountSid, LSA_UNICODE_STRING[] userRights, int countOfRights);

		[DllImport("advapi32.dll")]
		internal static extern uint LsaClose(IntPtr policyHandle);

		/// <summary>
		/// Turns the NTSTATUS value that an Lsa call returns into a Win32 error code, which
		/// Win32Exception can describe.
		/// </summary>
		[DllImport("advapi32.dll")]
		internal static extern int LsaNtStatusToWinError(uint status);

		[DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
		internal static extern int NetLocalGroupAddMembers(string serverName, string groupName, int level, ref LOCALGROUP_MEMBERS_INFO_3 buffer, int totalEntries);
	}
}
