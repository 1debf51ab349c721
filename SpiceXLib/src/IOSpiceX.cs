/*
 * Declares the COM interop surface for a SpiceX control: a dual command interface, a COM class
 * that routes those commands to the underlying COM object, an IDispatch event interface and one
 * delegate type for each of its two events. Calls on OSpiceXClass go through the runtime's COM
 * interop to the server. Events come back through _IOSpiceXEvents and are handed to .NET code as
 * the delegate types. Every DispId must match the number the COM server uses, or the call or event
 * reaches the wrong member.
 */
namespace SpiceXLib {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// FDual lets callers bind either through the vtable or through IDispatch; the vtable follows
	/// declaration order, so reordering these members would change which method a vtable call
	/// reaches.
	/// </summary>
	[ComImport, Guid("F5CAFE2A-DEB4-480C-ACC6-356A13B979A5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IOSpiceX
	{

		[DispId(1)]
		void Connect();

		[DispId(2)]
		void Disconnect();

		[DispId(3)]
		void SendCAD();

		[DispId(4)]
		void Show();

		[DispId(5)]
		void Hide();

		[DispId(6)]
		void SetSecondaryAddress();

		/// <summary>
		/// The DispIds are not contiguous: 0x1a is 26 and 0x1b is 27, then 30, 0x1f (31), 0x27 (39)
		/// and 0x30 (48), so none can be renumbered to fill the gaps.
		/// </summary>
		[DispId(0x1a)]
		void ConnectAudio();

		[DispId(0x1b)]
		void DisconnectAudio();

		/// <summary>
		/// Each [In] BStr string is converted to a BSTR for the call, and changes the server makes
		/// to it are not copied back.
		/// </summary>
		[DispId(30)]
		void CreateMenu([In, MarshalAs(UnmanagedType.BStr)] string MenuResourceString);

		[DispId(0x1f)]
		void DeleteMenu();

		[DispId(0x27)]
		void SetUsbFilter([In, MarshalAs(UnmanagedType.BStr)] string newVal);

		[DispId(0x30)]
		void SetLanguageStrings([In, MarshalAs(UnmanagedType.BStr)] string bzSection, [In, MarshalAs(UnmanagedType.BStr)] string bzLangStr);
	}


	[ComImport, Guid("ACD6D89C-938D-49B4-8E81-DDBD13F4B48A"), ComSourceInterfaces("SpiceXLib._IOSpiceXEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None)]
	public partial class OSpiceXClass : IOSpiceX, OSpiceX, _IOSpiceXEvents_Event {
		/// <summary>
		/// These extern InternalCall methods have no body; the runtime's COM interop makes the call
		/// on the wrapped COM object, matched by DispId. ComSourceInterfaces on the class names
		/// _IOSpiceXEvents as its event source.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern void Connect();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern void Disconnect();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern void SendCAD();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void Show();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern void Hide();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		public virtual extern void SetSecondaryAddress();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
		public virtual extern void ConnectAudio();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
		public virtual extern void DisconnectAudio();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
		public virtual extern void CreateMenu([In, MarshalAs(UnmanagedType.BStr)] string MenuResourceString);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
		public virtual extern void DeleteMenu();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
		public virtual extern void SetUsbFilter([In, MarshalAs(UnmanagedType.BStr)] string newVal);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
		public virtual extern void SetLanguageStrings([In, MarshalAs(UnmanagedType.BStr)] string bzSection, [In, MarshalAs(UnmanagedType.BStr)] string bzLangStr);
	}

	/// <summary>
	/// As an InterfaceIsIDispatch interface, events arrive through IDispatch and are routed
	/// by DispId, not by method order.
	/// </summary>
	[ComImport, Guid("3C0CD01E-311F-4B9B-B347-C6E5D6611BE1"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IOSpiceXEvents {
		/// <summary>
		/// OnDisconnected is routed by DispId 1 and OnMenuItemSelected by DispId 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		void OnDisconnected([In] int ErrCode);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		void OnMenuItemSelected([In] uint ulItemID);
	}

	/// <summary>
	/// ComVisible(false) keeps these delegates out of COM-visible exports; they exist only for .NET
	/// subscribers.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IOSpiceXEvents_OnDisconnectedEventHandler([In] int ErrCode);

	[ComVisible(false)]
	public delegate void _IOSpiceXEvents_OnMenuItemSelectedEventHandler([In] uint ulItemID);
}
