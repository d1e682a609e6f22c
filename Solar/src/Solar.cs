/*
 * Declares the managed view of an unmanaged COM control, the enums it takes and returns, and the
 * bridge for its events. Calls on SolarcontrolClass have no managed bodies. The runtime forwards
 * each one to the COM object through the dual interface _Solarcontrol. Events go the other way:
 * the control invokes __Solarcontrol members by DispId on a sink object. __Solarcontrol_SinkHelper
 * turns each of those calls into a call on the matching delegate it holds.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Solar
{
	/// <summary>
	/// Event sink exposed to COM only through __Solarcontrol, because ClassInterfaceType.None stops
	/// the runtime from generating a class interface for it.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class __Solarcontrol_SinkHelper : __Solarcontrol
	{
		/// <summary>
		/// Target for ComputerHasBeenBackDated calls. While it is null, those calls are dropped.
		/// </summary>
		public __Solarcontrol_ComputerHasBeenBackDatedEventHandler m_ComputerHasBeenBackDatedDelegate;

		/// <summary>
		/// Target for FirstTimeUse calls. While it is null, those calls are dropped.
		/// </summary>
		public __Solarcontrol_FirstTimeUseEventHandler m_FirstTimeUseDelegate;

		/// <summary>
		/// Set to zero by the constructor and not read anywhere in this class.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// NumofDays arrives as a BSTR, is marshalled to a string and is passed to the handler
		/// unchanged.
		/// </summary>
		public void ComputerHasBeenBackDated([In][MarshalAs(UnmanagedType.BStr)] string NumofDays)
		{
			// Without a handler the call returns silently, so the control never sees an error from
			// an unsubscribed event.
			if (this.m_ComputerHasBeenBackDatedDelegate != null)
			{
				this.m_ComputerHasBeenBackDatedDelegate(NumofDays);
				return;
			}
		}

		/// <summary>
		/// Takes no arguments and forwards to the stored delegate in the same way as
		/// ComputerHasBeenBackDated.
		/// </summary>
		public void FirstTimeUse()
		{
			if (this.m_FirstTimeUseDelegate != null)
			{
				this.m_FirstTimeUseDelegate();
				return;
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can create a sink. Both handlers start as null.
		/// </summary>
		internal __Solarcontrol_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ComputerHasBeenBackDatedDelegate = null;
			this.m_FirstTimeUseDelegate = null;
		}
	}

	/// <summary>
	/// Numbering starts at 1, so AES is 2, Twofish is 3 and Skipjack is 4.
	/// default(ENCRYPTIONALGORITHM) is 0, which matches no named member.
	/// </summary>
	[Guid("9DBF57D0-F2C3-40FD-9350-5C28D3E41D00")]
	public enum ENCRYPTIONALGORITHM
	{
		Blowfish = 1,
		AES,
		Twofish,
		Skipjack
	}

	[Guid("6128ADFF-D57C-4AFA-A101-6B8CCAE93285")]
	public enum LicenseFormat
	{
		/// <summary>
		/// Steganograhic follows as 2. As with the other enums here, 0 is not a named value.
		/// </summary>
		SimpleFile = 1,
		Steganograhic
	}

	[Guid("7A0732E0-15E0-4CE8-A083-021975F00E68")]
	public enum REGISTERATIONTYPE
	{
		/// <summary>
		/// Passed to GetUnlockCode and returned by CheckAppRegistration. Trial is 1, and the values
		/// run up to Extension at 5.
		/// </summary>
		Trial = 1,
		Personal,
		Professional,
		Enterprise,
		Extension
	}

	[Guid("23B222CC-9AC7-49B7-BC32-E9848F5C6C52")]
	public enum REGISTRATIONWINDOWSKIN
	{
		/// <summary>
		/// Classic is 1, Graphic is 2 and Custom is 3.
		/// </summary>
		Classic = 1,
		Graphic,
		Custom
	}

	/// <summary>
	/// The source-interface string is a nul-separated list ending in a double nul, and here it
	/// names only __Solarcontrol. ComImport makes `new` create the COM object registered under this
	/// Guid.
	/// </summary>
	[ComSourceInterfaces("Solar.__Solarcontrol\0\0"), Guid("76E5B07E-9683-499A-B9E9-11DAFDE7C896")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class SolarcontrolClass : _Solarcontrol, Solarcontrol, __Solarcontrol_Event
	{
		/// <summary>
		/// Each DispId here matches the DispId of the same member in _Solarcontrol, so late-bound
		/// calls reach the same member.
		/// </summary>
		[DispId(1610809344)]
		public virtual extern string ApplicationName
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610809345)]
		public virtual extern string ApplicationKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// extern with InternalCall means there is no managed body, and the runtime routes the call
		/// to the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)]
		public virtual extern void ResetTrial();

		/// <summary>
		/// Parameters marked Optional may be left out by callers. Serial and UnlockKey must always
		/// be supplied.
		/// </summary>
		[DispId(1610809360), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int RegisterApplication([In][MarshalAs(UnmanagedType.BStr)] string Serial, [In][MarshalAs(UnmanagedType.BStr)] string UnlockKey, [In][MarshalAs(UnmanagedType.BStr)][Optional] string AppName, [In][MarshalAs(UnmanagedType.BStr)][Optional] string ApplicationKey);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)]
		public virtual extern int UnRegisterApp();

		[DispId(1610809362), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GenerateSerial([In][MarshalAs(UnmanagedType.BStr)][Optional] string AppName, [In][MarshalAs(UnmanagedType.BStr)][Optional] string ApplicationKey);

		[DispId(1610809363), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern REGISTERATIONTYPE CheckAppRegistration();

		/// <summary>
		/// SolarControlObject is marshalled as a COM interface pointer rather than copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
		public virtual extern void ShowRegWindow([In][MarshalAs(UnmanagedType.Interface)] Solarcontrol SolarControlObject, [In][MarshalAs(UnmanagedType.BStr)][Optional] string Caption, [In][MarshalAs(UnmanagedType.BStr)][Optional] string PurchaseURL, [In][MarshalAs(UnmanagedType.BStr)][Optional] string PurchaseButtonCaption, [In][MarshalAs(UnmanagedType.BStr)][Optional] string Message);

		[DispId(1610809365), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string TransferLicense([In][MarshalAs(UnmanagedType.BStr)] string NewSerial);

		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809366), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetUnlockCode([In][MarshalAs(UnmanagedType.BStr)] string AppSerial, [In] REGISTERATIONTYPE RegisterType, [In][MarshalAs(UnmanagedType.BStr)][Optional] string AppName, [In][MarshalAs(UnmanagedType.BStr)][Optional] string ApplicationKey);

		/// <summary>
		/// Both events are extern, so the runtime hooks up subscriptions for the source interface
		/// listed on the class.
		/// </summary>
		public virtual extern event __Solarcontrol_ComputerHasBeenBackDatedEventHandler ComputerHasBeenBackDated;

		public virtual extern event __Solarcontrol_FirstTimeUseEventHandler FirstTimeUse;
	}

	[Guid("6BEDFF79-9FB3-4B45-997F-A1EC66683DED")]
	public enum TRIALTYPE
	{
		/// <summary>
		/// Operations is 1 and days is 2.
		/// </summary>
		Operations = 1,
		days
	}

	/// <summary>
	/// Dual interface, so calls can go through the vtable. Declaration order fixes the vtable
	/// slots, and reordering or inserting members would send calls to the wrong slot.
	/// </summary>
	[Guid("8D8C1590-8AAA-41AA-8CA6-F1E766CE34FD")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _Solarcontrol
	{
		[DispId(1610809344)]
		string ApplicationName
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610809345)]
		string ApplicationKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)]
		void ResetTrial();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
		int RegisterApplication([In][MarshalAs(UnmanagedType.BStr)] string Serial, [In][MarshalAs(UnmanagedType.BStr)] string UnlockKey, [In][MarshalAs(UnmanagedType.BStr)][Optional] string AppName, [In][MarshalAs(UnmanagedType.BStr)][Optional] string ApplicationKey);

		[DispId(1610809361), MethodImpl(MethodImplOptions.InternalCall)]
		int UnRegisterApp();

		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809362), MethodImpl(MethodImplOptions.InternalCall)]
		string GenerateSerial([In][MarshalAs(UnmanagedType.BStr)][Optional] string AppName, [In][MarshalAs(UnmanagedType.BStr)][Optional] string ApplicationKey);

		[DispId(1610809363), MethodImpl(MethodImplOptions.InternalCall)]
		REGISTERATIONTYPE CheckAppRegistration();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
		void ShowRegWindow([In][MarshalAs(UnmanagedType.Interface)] Solarcontrol SolarControlObject, [In][MarshalAs(UnmanagedType.BStr)][Optional] string Caption, [In][MarshalAs(UnmanagedType.BStr)][Optional] string PurchaseURL, [In][MarshalAs(UnmanagedType.BStr)][Optional] string PurchaseButtonCaption, [In][MarshalAs(UnmanagedType.BStr)][Optional] string Message);

		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809365), MethodImpl(MethodImplOptions.InternalCall)]
		string TransferLicense([In][MarshalAs(UnmanagedType.BStr)] string NewSerial);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809366)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetUnlockCode([In][MarshalAs(UnmanagedType.BStr)] string AppSerial, [In] REGISTERATIONTYPE RegisterType, [In][MarshalAs(UnmanagedType.BStr)][Optional] string AppName, [In][MarshalAs(UnmanagedType.BStr)][Optional] string ApplicationKey);
	}

	/// <summary>
	/// Dispatch-only, so the control calls these members by DispId 1 and 2. Their order does not
	/// matter, but the DispIds must stay the same.
	/// </summary>
	[Guid("0C0BEEEE-F697-420C-BA38-DEA982004962")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface __Solarcontrol
	{
		/// <summary>
		/// PreserveSig stops the runtime from translating an HRESULT into an exception for these
		/// calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
		void ComputerHasBeenBackDated([In][MarshalAs(UnmanagedType.BStr)] string NumofDays);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
		void FirstTimeUse();
	}

	/// <summary>
	/// Hidden from COM. It is used only on the managed side to carry event calls out of the sink.
	/// </summary>
	[ComVisible(false)]
	public delegate void __Solarcontrol_ComputerHasBeenBackDatedEventHandler([In][MarshalAs(UnmanagedType.BStr)] string NumofDays);

	[ComVisible(false)]
	public delegate void __Solarcontrol_FirstTimeUseEventHandler();
}
