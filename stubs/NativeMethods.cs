// Stand-in, built off Windows, for the Windows calls of NativeMethods_Windows.cs.
// It works on the text file that USERRIGHTS_STORE names, one fact a line:
//   account NAME / group NAME / member GROUP NAME / right NAME RIGHT
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace BrariVan.Utility.Common
{
	internal static partial class NativeMethods
	{
		internal static bool LookupAccountName(string systemName, string accountName, byte[] sid, ref uint sidSize, StringBuilder domainName, ref uint domainNameSize, out int sidUse)
		{
			sidUse = 1;
			int index = FindLine("account " + accountName);
			if (index < 0)
			{
				Marshal.SetLastPInvokeError(1332);
				return false;
			}
			// Writes only the store line's index as the SID and leaves sidSize and the domain name
			// unset. Windows writes the account's real SID and fills in both.
			BitConverter.TryWriteBytes(sid, index);
			return true;
		}

		internal static uint LsaOpenPolicy(IntPtr systemName, ref LSA_OBJECT_ATTRIBUTES objectAttributes, int desiredAccess, out IntPtr policyHandle)
		{
			policyHandle = new IntPtr(1);
			return 0;
		}

		internal static uint LsaAddAccountRights(IntPtr policyHandle, byte[] accountSid, LSA_UNICODE_STRING[] userRights, int countOfRights)
		{
			string account = File.ReadAllLines(StorePath)[BitConverter.ToInt32(accountSid, 0)].Substring("account ".Length);
			for (int i = 0; i < countOfRights; i++)
				AddLine("right " + account + " " + userRights[i].Buffer);
			return 0;
		}

		internal static uint LsaClose(IntPtr policyHandle)
		{
			return 0;
		}

		/// <summary>
		/// Returns the status unchanged, whereas Windows maps an NTSTATUS value to a Win32 error
		/// code.
		/// </summary>
		internal static int LsaNtStatusToWinError(uint status)
		{
			return (int)status;
		}

		internal static int NetLocalGroupAddMembers(string serverName, string groupName, int level, ref LOCALGROUP_MEMBERS_INFO_3 buffer, int totalEntries)
		{
			string name = buffer.lgrmi3_domainandname;
			if (FindLine("group " + groupName) < 0)
				return 2220;
			if (FindLine("account " + name) < 0)
				return 1387;
			if (!AddLine("member " + groupName + " " + name))
				return 1378;
			return 0;
		}

		private static readonly string StorePath = Environment.GetEnvironmentVariable("USERRIGHTS_STORE");

		private static int FindLine(string line)
		{
			return Array.FindIndex(File.ReadAllLines(StorePath), storeLine => string.Equals(storeLine, line, StringComparison.OrdinalIgnoreCase));
		}

		private static bool AddLine(string line)
		{
			if (FindLine(line) >= 0)
				return false;
			File.AppendAllLines(StorePath, new string[] { line });
			return true;
		}
	}
}
