/*
 * Puts a Windows account into the local Administrators group, or grants it a user right. A
 * membership failure throws a Win32Exception. A failed grant returns false with a message and a
 * Win32 error code. The grant looks up the account's SID first, because the policy call takes the
 * SID rather than the name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace BrariVan.Utility.Common
{
	/// <summary>Gives Windows accounts group memberships and user rights.</summary>
	public static class UserRightsUtility
	{
		private const int POLICY_CREATE_ACCOUNT = 0x10;
		private const int POLICY_LOOKUP_NAMES = 0x800;

		/// <summary>Makes the account a member of the local Administrators group, else throws a Win32Exception.</summary>
		public static void AddUserToAdministratorsGroup(string domainName, string userName)
		{
			NativeMethods.LOCALGROUP_MEMBERS_INFO_3 member = new NativeMethods.LOCALGROUP_MEMBERS_INFO_3();
			member.lgrmi3_domainandname = StringUtility.CombineDomainUserName(domainName, userName);
			// Level 3 tells the call that the buffer is a LOCALGROUP_MEMBERS_INFO_3 naming one
			// member, and the null server name means the local machine.
			int result = NativeMethods.NetLocalGroupAddMembers(null, "Administrators", 3, ref member, 1);
			if (result != 0)
				throw new Win32Exception(result);
		}

		/// <summary>Grants the privilege to the account; when that fails, false with the error's text and code.</summary>
		public static bool AddPrivilege(string accountName, UserPrivilegeName privilege, out string error, out int errorCode)
		{
			byte[] sid = new byte[68];
			uint sidSize = (uint)sid.Length;
			StringBuilder domainName = new StringBuilder(256);
			uint domainNameSize = (uint)domainName.Capacity;
			int sidUse;
			if (!NativeMethods.LookupAccountName(null, accountName, sid, ref sidSize, domainName, ref domainNameSize, out sidUse))
			{
				errorCode = Marshal.GetLastWin32Error();
			}
			else
			{
				NativeMethods.LSA_OBJECT_ATTRIBUTES attributes = new NativeMethods.LSA_OBJECT_ATTRIBUTES();
				IntPtr policy;
				uint status = NativeMethods.LsaOpenPolicy(IntPtr.Zero, ref attributes, POLICY_CREATE_ACCOUNT | POLICY_LOOKUP_NAMES, out policy);
				if (status == 0)
				{
					NativeMethods.LSA_UNICODE_STRING[] rights = new NativeMethods.LSA_UNICODE_STRING[1];
					rights[0].Buffer = privilege.ToString();
					// Length counts the name's bytes without a terminator. MaximumLength adds one
					// character, so a 19-character name gives 38 and 40.
					rights[0].Length = (ushort)(rights[0].Buffer.Length * UnicodeEncoding.CharSize);
					rights[0].MaximumLength = (ushort)(rights[0].Length + UnicodeEncoding.CharSize);
					status = NativeMethods.LsaAddAccountRights(policy, sid, rights, 1);
					// The handle is closed whether or not the right was added, and the status from
					// the add is kept.
					NativeMethods.LsaClose(policy);
				}
				// If the policy did not open, status still holds that failure, so the failure is
				// reported.
				errorCode = NativeMethods.LsaNtStatusToWinError(status);
			}
			error = errorCode == 0 ? null : new Win32Exception(errorCode).Message;
			return errorCode == 0;
		}
	}
}
