/*
 * Declares the part of the Windows Firewall COM API used to open ports globally. INetFwMgr gives
 * LocalPolicy, whose CurrentProfile exposes GloballyOpenPorts. Ports are added there as
 * INetFwOpenPort objects or removed by number and protocol. TypeIdentifier marks the types as
 * embedded, so they match the real type library by GUID.
 */
using System;
using System.Collections;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
	[TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_IP_PROTOCOL_")]
	public enum NET_FW_IP_PROTOCOL_
	{
		/// <summary>
		/// 6 and 17 are the standard IP protocol numbers for TCP and UDP. 256 lies outside that
		/// range.
		/// </summary>
		NET_FW_IP_PROTOCOL_TCP = 6,
		NET_FW_IP_PROTOCOL_UDP = 17,
		NET_FW_IP_PROTOCOL_ANY = 256,
	}
	[TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_SCOPE_")]
	public enum NET_FW_SCOPE_
	{
		/// <summary>
		/// The implicit values run from 0 to 3. ALL admits every address, and LOCAL_SUBNET admits
		/// only the local subnet.
		/// </summary>
		NET_FW_SCOPE_ALL,
		NET_FW_SCOPE_LOCAL_SUBNET,
		NET_FW_SCOPE_CUSTOM,
		NET_FW_SCOPE_MAX
	}
	
	[Guid("C0E9D7FA-E07E-430A-B19A-090CE82D92E2")]
	[ComImport]
	[TypeIdentifier]
	public interface INetFwOpenPorts : IEnumerable
	{
		[DispId(2)]
		void Add([In][MarshalAs(UnmanagedType.Interface)] INetFwOpenPort Port);
		
		/// <summary>
		/// Removal is keyed by port and protocol together, so a port opened for both TCP and UDP
		/// needs two calls.
		/// </summary>
		[DispId(3)]
		void Remove([In] int portNumber, [In] NET_FW_IP_PROTOCOL_ ipProtocol);
	}
	[Guid("E0483BA0-47FF-4D9C-A6D6-7741D0B195F7")]
	[ComImport]
	[TypeIdentifier]
	public interface INetFwOpenPort 
	{
		string Name
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		NET_FW_IP_PROTOCOL_ Protocol
		{
			[DispId(3)]
			get;
			[DispId(3)]
			[param: In]
			set;
		}
		int Port
		{
			[DispId(4)]
			get;
			[DispId(4)]
			[param: In]
			set;
		}
		NET_FW_SCOPE_ Scope
		{
			[DispId(5)]
			get;
			[DispId(5)]
			[param: In]
			set;
		}
		bool Enabled
		{
			[DispId(7)]
			get;
			[DispId(7)]
			[param: In]
			set;
		}

	}
	[Guid("174A0DDA-E9F9-449D-993B-21AB667CA456")]
	[ComImport]
	[TypeIdentifier]
	public interface INetFwProfile
	{
		INetFwOpenPorts GloballyOpenPorts
		{
			[DispId(8)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

	}
	[Guid("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2")]
	[ComImport]
	[TypeIdentifier]
	public interface INetFwMgr
	{
		INetFwPolicy LocalPolicy
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

	}
	[Guid("D46D2478-9AC9-4008-9DC7-5563CE5536CC")]
	[ComImport]
	[TypeIdentifier]
	public interface INetFwPolicy
	{
		INetFwProfile CurrentProfile
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
