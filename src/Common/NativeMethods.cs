/*
 * Declares the structures passed to the local security authority and local group calls. Their
 * sequential layout keeps the fields in the order the native definitions expect.
 */
using System;
using System.Runtime.InteropServices;

namespace BrariVan.Utility.Common
{
	/// <summary>The Windows account and local security authority calls.</summary>
	internal static partial class NativeMethods
	{
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		internal struct LSA_UNICODE_STRING
		{
			/// <summary>
			/// Both lengths count bytes, not characters.
			/// </summary>
			public ushort Length;
			public ushort MaximumLength;
			public string Buffer;
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct LSA_OBJECT_ATTRIBUTES
		{
			public int Length;
			public IntPtr RootDirectory;
			public IntPtr ObjectName;
			public int Attributes;
			public IntPtr SecurityDescriptor;
			public IntPtr SecurityQualityOfService;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		internal struct LOCALGROUP_MEMBERS_INFO_3
		{
			public string lgrmi3_domainandname;
		}
	}
}
