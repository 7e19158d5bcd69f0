/*
 * Lets C# code use a Java Bluetooth LE device class. Each member forwards to the Java method of
 * the same name through the shared _members table, converting arguments to JNI values and results
 * back to managed types. Calls can also run the other way: when a C# subclass overrides a member,
 * Java reaches the override through the cb_ delegate and n_ handler pair named in that member's
 * Register attribute. An instance needs a Java handle before any member is called, set either by
 * the public constructor or by the runtime through the protected one. Strings and byte arrays are
 * copied across the boundary, and their local references are released after each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Ixlanex.Ble
{
	// Metadata.xml XPath class reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']"
	[global::Android.Runtime.Register ("cn/ixlanex/ble/iGateDevice", DoNotGenerateAcw=true)]
	public class IGateDevice : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle of the bound Java class, taken from _members. It is the same handle
		/// that ThresholdClass returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the member table. Every Invoke* call in this class goes
		/// through it to look up the Java class and method IDs.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle the base type uses to decide between virtual and non-virtual dispatch.
		/// If a C# subclass overrides a member and calls the base member, the call goes straight to
		/// the Java implementation instead of looping back into the override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass. An instance whose runtime type is exactly
		/// this one uses plain virtual Java dispatch; a subclass instance does not.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. transfer
		/// says whether this wrapper takes over javaReference or leaves it with the caller.
		/// </summary>
		protected IGateDevice (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/constructor[@name='iGateDevice' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='android.bluetooth.BluetoothDevice'] and parameter[4][@type='boolean'] and parameter[5][@type='cn.ixlanex.ble.iGateDeviceCallBacks'] and parameter[6][@type='boolean']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/util/UUID;Landroid/bluetooth/BluetoothDevice;ZLcn/ixlanex/ble/iGateDeviceCallBacks;Z)V", "")]
		public unsafe IGateDevice (global::Android.Content.Context p0, global::Java.Util.UUID p1, global::Android.Bluetooth.BluetoothDevice p2, bool p3, global::CN.Ixlanex.Ble.IGateDeviceCallBacks p4, bool p5) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle can already be set when Java itself created the object and is activating
			// a managed subclass. In that case a second Java object must not be created, so the
			// constructor stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

		
			// The JNI signature takes a Context, UUID, BluetoothDevice, boolean, callbacks object
			// and boolean, in that order. It must match the Java constructor exactly, or the
			// lookup fails at run time.
			const string __id = "(Landroid/content/Context;Ljava/util/UUID;Landroid/bluetooth/BluetoothDevice;ZLcn/ixlanex/ble/iGateDeviceCallBacks;Z)V";
		
			try {
				// Six argument slots on the stack, one for each constructor parameter. The index
				// order must follow the signature in __id.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				// A null reference argument is passed to Java as a null handle (IntPtr.Zero). The
				// same rule applies to the UUID, device and callbacks arguments below.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Boolean arguments are passed by value, so there is no handle to keep alive for
				// p3 or p5.
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue (p5);
				// This allocates the Java object. When GetType() is a C# subclass, the runtime
				// picks the Java class that stands for that subclass instead of the bound class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Binds the new Java object to this instance. TransferLocalRef means the wrapper
				// takes over the local reference returned by StartCreateInstance and turns it into
				// its own handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above, using the same
				// signature and arguments. Allocation and construction are split so the handle is
				// already bound when the constructor runs.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the managed arguments reachable until the Java constructor has returned,
				// so their handles cannot be released while Java still reads them.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// Lazily created delegate for the Java-to-managed path of getBatteryLevel. It is cached in
		/// a static field so it is built only once per process.
		/// </summary>
		static Delegate cb_getBatteryLevel;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the third Register argument on BatteryLevel, and used when a
		/// managed subclass overrides the property. It builds the delegate on the first call and
		/// returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetBatteryLevelHandler ()
		{
			if (cb_getBatteryLevel == null)
				cb_getBatteryLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetBatteryLevel);
			return cb_getBatteryLevel;
		}

		/// <summary>
		/// Entry point that Java calls on an overriding subclass. It finds the managed instance for
		/// native__this and reads the property, so the override runs.
		/// </summary>
		static bool n_GetBatteryLevel (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference belongs to the Java caller, so the wrapper must not
			// free it.
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BatteryLevel;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the boolean from the Java getBatteryLevel call unchanged. The getter takes no
		/// arguments, so null is passed as the argument pointer.
		/// </summary>
		public unsafe virtual bool BatteryLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='getBatteryLevel' and count(parameter)=0]"
			[Register ("getBatteryLevel", "()Z", "GetGetBatteryLevelHandler")]
			get {
				const string __id = "getBatteryLevel.()Z";
		
				// Calls the method virtually or non-virtually on the Java class, following the
				// ThresholdClass/ThresholdType rule, and returns the Java boolean result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of getBluetoothDevice, filled on first use.
		/// </summary>
		static Delegate cb_getBluetoothDevice;
#pragma warning disable 0169
		static Delegate GetGetBluetoothDeviceHandler ()
		{
			if (cb_getBluetoothDevice == null)
				cb_getBluetoothDevice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBluetoothDevice);
			return cb_getBluetoothDevice;
		}

		/// <summary>
		/// Returns the managed property value to Java as a new local reference, which Java then
		/// owns.
		/// </summary>
		static IntPtr n_GetBluetoothDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed BluetoothDevice back to a JNI local reference for the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.BluetoothDevice);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps the Java object returned by getBluetoothDevice as a managed BluetoothDevice.
		/// </summary>
		public unsafe virtual global::Android.Bluetooth.BluetoothDevice BluetoothDevice {
			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='getBluetoothDevice' and count(parameter)=0]"
			[Register ("getBluetoothDevice", "()Landroid/bluetooth/BluetoothDevice;", "GetGetBluetoothDeviceHandler")]
			get {
				const string __id = "getBluetoothDevice.()Landroid/bluetooth/BluetoothDevice;";
		
				// TransferLocalRef hands the returned local reference to the wrapper, so it is
				// released by the wrapper and not left on the JNI frame.
				return global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getIBeaconAdvertiseInterval. It follows the same first-use rule as
		/// the other cb_ fields.
		/// </summary>
		static Delegate cb_getIBeaconAdvertiseInterval;
#pragma warning disable 0169
		static Delegate GetGetIBeaconAdvertiseIntervalHandler ()
		{
			if (cb_getIBeaconAdvertiseInterval == null)
				cb_getIBeaconAdvertiseInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetIBeaconAdvertiseInterval);
			return cb_getIBeaconAdvertiseInterval;
		}

		/// <summary>
		/// Java-to-managed entry for getIBeaconAdvertiseInterval. It resolves the instance without
		/// taking over its reference, then reads the property.
		/// </summary>
		static bool n_GetIBeaconAdvertiseInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IBeaconAdvertiseInterval;
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes through the boolean from Java getIBeaconAdvertiseInterval. The setter below takes
		/// a short interval and is a separate Java method, not the set half of this property.
		/// </summary>
		public unsafe virtual bool IBeaconAdvertiseInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='getIBeaconAdvertiseInterval' and count(parameter)=0]"
			[Register ("getIBeaconAdvertiseInterval", "()Z", "GetGetIBeaconAdvertiseIntervalHandler")]
			get {
				const string __id = "getIBeaconAdvertiseInterval.()Z";
		
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getIBeaconMajorNumber.
		/// </summary>
		static Delegate cb_getIBeaconMajorNumber;
#pragma warning disable 0169
		static Delegate GetGetIBeaconMajorNumberHandler ()
		{
			if (cb_getIBeaconMajorNumber == null)
				cb_getIBeaconMajorNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetIBeaconMajorNumber);
			return cb_getIBeaconMajorNumber;
		}

		static bool n_GetIBeaconMajorNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IBeaconMajorNumber;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean result of Java getIBeaconMajorNumber, passed through unchanged. It is paired
		/// with SetIBeaconMajorNumber(short) below.
		/// </summary>
		public unsafe virtual bool IBeaconMajorNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='getIBeaconMajorNumber' and count(parameter)=0]"
			[Register ("getIBeaconMajorNumber", "()Z", "GetGetIBeaconMajorNumberHandler")]
			get {
				const string __id = "getIBeaconMajorNumber.()Z";
		
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getIBeaconMinorNumber.
		/// </summary>
		static Delegate cb_getIBeaconMinorNumber;
#pragma warning disable 0169
		static Delegate GetGetIBeaconMinorNumberHandler ()
		{
			if (cb_getIBeaconMinorNumber == null)
				cb_getIBeaconMinorNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetIBeaconMinorNumber);
			return cb_getIBeaconMinorNumber;
		}

		static bool n_GetIBeaconMinorNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IBeaconMinorNumber;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean result of Java getIBeaconMinorNumber, passed through unchanged. It is paired
		/// with SetIBeaconMinorNumber(short).
		/// </summary>
		public unsafe virtual bool IBeaconMinorNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='getIBeaconMinorNumber' and count(parameter)=0]"
			[Register ("getIBeaconMinorNumber", "()Z", "GetGetIBeaconMinorNumberHandler")]
			get {
				const string __id = "getIBeaconMinorNumber.()Z";
		
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getIBeaconPowerlevelAtOneMeter.
		/// </summary>
		static Delegate cb_getIBeaconPowerlevelAtOneMeter;
#pragma warning disable 0169
		static Delegate GetGetIBeaconPowerlevelAtOneMeterHandler ()
		{
			if (cb_getIBeaconPowerlevelAtOneMeter == null)
				cb_getIBeaconPowerlevelAtOneMeter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetIBeaconPowerlevelAtOneMeter);
			return cb_getIBeaconPowerlevelAtOneMeter;
		}

		static bool n_GetIBeaconPowerlevelAtOneMeter (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IBeaconPowerlevelAtOneMeter;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean result of Java getIBeaconPowerlevelAtOneMeter. It is paired with
		/// SetIBeaconPowerlevelAtOneMeter(short).
		/// </summary>
		public unsafe virtual bool IBeaconPowerlevelAtOneMeter {
			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='getIBeaconPowerlevelAtOneMeter' and count(parameter)=0]"
			[Register ("getIBeaconPowerlevelAtOneMeter", "()Z", "GetGetIBeaconPowerlevelAtOneMeterHandler")]
			get {
				const string __id = "getIBeaconPowerlevelAtOneMeter.()Z";
		
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getLinklossAlertLevel.
		/// </summary>
		static Delegate cb_getLinklossAlertLevel;
#pragma warning disable 0169
		static Delegate GetGetLinklossAlertLevelHandler ()
		{
			if (cb_getLinklossAlertLevel == null)
				cb_getLinklossAlertLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetLinklossAlertLevel);
			return cb_getLinklossAlertLevel;
		}

		static bool n_GetLinklossAlertLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LinklossAlertLevel;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean result of Java getLinklossAlertLevel. It is paired with
		/// SetLinklossAlertLevel(sbyte).
		/// </summary>
		public unsafe virtual bool LinklossAlertLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='getLinklossAlertLevel' and count(parameter)=0]"
			[Register ("getLinklossAlertLevel", "()Z", "GetGetLinklossAlertLevelHandler")]
			get {
				const string __id = "getLinklossAlertLevel.()Z";
		
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getName. Its delegate type returns a reference (L), unlike the
		/// boolean getters.
		/// </summary>
		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Converts the managed Name to a new Java string and returns it to Java.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A new local reference is created here and ownership passes to the Java caller, so it
			// is not deleted on this side.
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java device name and converts it to a managed string.
		/// </summary>
		public unsafe virtual string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
		
				// GetString copies the Java string and, with TransferLocalRef, frees the local
				// reference afterwards.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getRemoteRssi.
		/// </summary>
		static Delegate cb_getRemoteRssi;
#pragma warning disable 0169
		static Delegate GetGetRemoteRssiHandler ()
		{
			if (cb_getRemoteRssi == null)
				cb_getRemoteRssi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetRemoteRssi);
			return cb_getRemoteRssi;
		}

		static bool n_GetRemoteRssi (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RemoteRssi;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean result of Java getRemoteRssi, passed through unchanged.
		/// </summary>
		public unsafe virtual bool RemoteRssi {
			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='getRemoteRssi' and count(parameter)=0]"
			[Register ("getRemoteRssi", "()Z", "GetGetRemoteRssiHandler")]
			get {
				const string __id = "getRemoteRssi.()Z";
		
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getState. Like getName, it returns a reference.
		/// </summary>
		static Delegate cb_getState;
#pragma warning disable 0169
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the state object to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.State);
		}
#pragma warning restore 0169

		/// <summary>
		/// The state comes back as a GateCallBacksIGateDeviceState wrapper around the Java nested
		/// type iGateDeviceState of iGateCallBacks.
		/// </summary>
		public unsafe virtual global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState State {
			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='getState' and count(parameter)=0]"
			[Register ("getState", "()Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;", "GetGetStateHandler")]
			get {
				const string __id = "getState.()Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;";
		
				// The signature uses '$' because the Java return type is a nested class. The
				// returned local reference is taken over by the wrapper.
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getTxPower.
		/// </summary>
		static Delegate cb_getTxPower;
#pragma warning disable 0169
		static Delegate GetGetTxPowerHandler ()
		{
			if (cb_getTxPower == null)
				cb_getTxPower = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetTxPower);
			return cb_getTxPower;
		}

		static bool n_GetTxPower (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TxPower;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean result of Java getTxPower, passed through unchanged.
		/// </summary>
		public unsafe virtual bool TxPower {
			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='getTxPower' and count(parameter)=0]"
			[Register ("getTxPower", "()Z", "GetGetTxPowerHandler")]
			get {
				const string __id = "getTxPower.()Z";
		
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for bondService. Its void signature (V) means the handler returns
		/// nothing.
		/// </summary>
		static Delegate cb_bondService;
#pragma warning disable 0169
		static Delegate GetBondServiceHandler ()
		{
			if (cb_bondService == null)
				cb_bondService = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_BondService);
			return cb_bondService;
		}

		/// <summary>
		/// Java-to-managed entry for bondService. It runs the managed BondService, including any
		/// override.
		/// </summary>
		static void n_BondService (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BondService ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='bondService' and count(parameter)=0]"
		[Register ("bondService", "()V", "GetBondServiceHandler")]
		public unsafe virtual void BondService ()
		{
			// Takes no arguments and returns void, so the call passes null arguments and gives
			// back no result.
			const string __id = "bondService.()V";
		
			// Any Java exception thrown here is rethrown on the managed side by the invoke call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for connect.
		/// </summary>
		static Delegate cb_connect;
#pragma warning disable 0169
		static Delegate GetConnectHandler ()
		{
			if (cb_connect == null)
				cb_connect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Connect);
			return cb_connect;
		}

		/// <summary>
		/// Java-to-managed entry for connect. It returns the managed override's boolean to Java.
		/// </summary>
		static bool n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Connect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='connect' and count(parameter)=0]"
		[Register ("connect", "()Z", "GetConnectHandler")]
		public unsafe virtual bool Connect ()
		{
			// Returns the Java connect boolean as is. Other members such as BondService and
			// SendData depend on state held in the Java object, not in this wrapper.
			const string __id = "connect.()Z";
		
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for continueBonding.
		/// </summary>
		static Delegate cb_continueBonding;
#pragma warning disable 0169
		static Delegate GetContinueBondingHandler ()
		{
			if (cb_continueBonding == null)
				cb_continueBonding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ContinueBonding);
			return cb_continueBonding;
		}

		static void n_ContinueBonding (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ContinueBonding ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='continueBonding' and count(parameter)=0]"
		[Register ("continueBonding", "()V", "GetContinueBondingHandler")]
		public unsafe virtual void ContinueBonding ()
		{
			// Forwards to Java continueBonding with no arguments. The order relative to
			// BondService is decided by the Java class.
			const string __id = "continueBonding.()V";
		
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for disconnect.
		/// </summary>
		static Delegate cb_disconnect;
#pragma warning disable 0169
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disconnect);
			return cb_disconnect;
		}

		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Disconnect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "GetDisconnectHandler")]
		public unsafe virtual void Disconnect ()
		{
			// Forwards to Java disconnect. This wrapper holds no connection state of its own, so
			// nothing here is reset.
			const string __id = "disconnect.()V";
		
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for getAioLevel. The _I suffix in the names separates this one-int
		/// overload.
		/// </summary>
		static Delegate cb_getAioLevel_I;
#pragma warning disable 0169
		static Delegate GetGetAioLevel_IHandler ()
		{
			if (cb_getAioLevel_I == null)
				cb_getAioLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_GetAioLevel_I);
			return cb_getAioLevel_I;
		}

		/// <summary>
		/// Java-to-managed entry for getAioLevel. The int arrives by value and is passed straight
		/// to the managed method.
		/// </summary>
		static bool n_GetAioLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetAioLevel (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='getAioLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getAioLevel", "(I)Z", "GetGetAioLevel_IHandler")]
		public unsafe virtual bool GetAioLevel (int p0)
		{
			// Java int and C# int are both signed 32-bit, so p0 crosses the boundary without
			// conversion.
			const string __id = "getAioLevel.(I)Z";
		
			// A single stack slot holds the int argument. No handle or cleanup is involved.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for sendData(byte[]).
		/// </summary>
		static Delegate cb_sendData_arrayB;
#pragma warning disable 0169
		static Delegate GetSendData_arrayBHandler ()
		{
			if (cb_sendData_arrayB == null)
				cb_sendData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendData_arrayB);
			return cb_sendData_arrayB;
		}

		/// <summary>
		/// Java-to-managed entry for sendData. It copies the Java array into a new managed array,
		/// runs the override, then writes the managed contents back.
		/// </summary>
		static void n_SendData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a fresh managed byte[]. A null Java array reaches
			// the override as null.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SendData (p0);
			// Writes any changes the override made to the managed array back into the Java array,
			// so the Java caller sees them. This step is skipped when p0 is null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='sendData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("sendData", "([B)V", "GetSendData_arrayBHandler")]
		public unsafe virtual void SendData (byte[] p0)
		{
			// Sends p0 to Java sendData as a Java byte array, then copies the Java array back into
			// p0.
			const string __id = "sendData.([B)V";
		
			// Creates a Java byte array holding a copy of p0's contents, as a local reference that
			// must be released below.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and release happen in finally, so they also run when the Java call
				// throws. Nothing is copied back or deleted for a null p0.
				if (p0 != null) {
					// Brings any changes Java made to the array back into the caller's p0.
					// Example: if Java overwrote element 0 with 5, p0[0] is 5 after the call.
					JNIEnv.CopyArray (native_p0, p0);
					// Releases the local array reference. Without this, repeated sends from one
					// JNI frame would pile up local references.
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 alive until the copy-back has finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for sendRawCtr(byte[]).
		/// </summary>
		static Delegate cb_sendRawCtr_arrayB;
#pragma warning disable 0169
		static Delegate GetSendRawCtr_arrayBHandler ()
		{
			if (cb_sendRawCtr_arrayB == null)
				cb_sendRawCtr_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendRawCtr_arrayB);
			return cb_sendRawCtr_arrayB;
		}

		static void n_SendRawCtr_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with sendData, the Java array is copied into a managed array before the override
			// runs, and copied back afterwards when it is not null.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SendRawCtr (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='sendRawCtr' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("sendRawCtr", "([B)V", "GetSendRawCtr_arrayBHandler")]
		public unsafe virtual void SendRawCtr (byte[] p0)
		{
			const string __id = "sendRawCtr.([B)V";
		
			// Same array round trip as SendData: copy in, call Java sendRawCtr, copy back and
			// delete the local reference in finally.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The null check guards both the copy-back and the delete, matching a null p0
				// being passed to Java as a null array.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for setIBeaconAdvertiseInterval. _S marks the short parameter.
		/// </summary>
		static Delegate cb_setIBeaconAdvertiseInterval_S;
#pragma warning disable 0169
		static Delegate GetSetIBeaconAdvertiseInterval_SHandler ()
		{
			if (cb_setIBeaconAdvertiseInterval_S == null)
				cb_setIBeaconAdvertiseInterval_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_Z) n_SetIBeaconAdvertiseInterval_S);
			return cb_setIBeaconAdvertiseInterval_S;
		}

		/// <summary>
		/// Java-to-managed entry. The Java short arrives as a C# short with the same 16-bit signed
		/// range.
		/// </summary>
		static bool n_SetIBeaconAdvertiseInterval_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetIBeaconAdvertiseInterval (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='setIBeaconAdvertiseInterval' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("setIBeaconAdvertiseInterval", "(S)Z", "GetSetIBeaconAdvertiseInterval_SHandler")]
		public unsafe virtual bool SetIBeaconAdvertiseInterval (short p0)
		{
			// Takes a 16-bit signed value, -32768 to 32767. Passing a larger count needs an
			// explicit cast, which keeps the low 16 bits.
			const string __id = "setIBeaconAdvertiseInterval.(S)Z";
		
			var __args = stackalloc JniArgumentValue [1];
			// The short is passed to Java by value in one slot. The boolean result is returned
			// unchanged.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for setIBeaconMajorNumber(short).
		/// </summary>
		static Delegate cb_setIBeaconMajorNumber_S;
#pragma warning disable 0169
		static Delegate GetSetIBeaconMajorNumber_SHandler ()
		{
			if (cb_setIBeaconMajorNumber_S == null)
				cb_setIBeaconMajorNumber_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_Z) n_SetIBeaconMajorNumber_S);
			return cb_setIBeaconMajorNumber_S;
		}

		static bool n_SetIBeaconMajorNumber_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetIBeaconMajorNumber (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='setIBeaconMajorNumber' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("setIBeaconMajorNumber", "(S)Z", "GetSetIBeaconMajorNumber_SHandler")]
		public unsafe virtual bool SetIBeaconMajorNumber (short p0)
		{
			// Java short is signed, so values above 32767 need an unchecked cast. For example,
			// unchecked((short)40000) is -25536, which has the same 16 bits, 0x9C40.
			const string __id = "setIBeaconMajorNumber.(S)Z";
		
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for setIBeaconMinorNumber(short).
		/// </summary>
		static Delegate cb_setIBeaconMinorNumber_S;
#pragma warning disable 0169
		static Delegate GetSetIBeaconMinorNumber_SHandler ()
		{
			if (cb_setIBeaconMinorNumber_S == null)
				cb_setIBeaconMinorNumber_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_Z) n_SetIBeaconMinorNumber_S);
			return cb_setIBeaconMinorNumber_S;
		}

		static bool n_SetIBeaconMinorNumber_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetIBeaconMinorNumber (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='setIBeaconMinorNumber' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("setIBeaconMinorNumber", "(S)Z", "GetSetIBeaconMinorNumber_SHandler")]
		public unsafe virtual bool SetIBeaconMinorNumber (short p0)
		{
			// Same 16-bit rule as the major number: 65535 is passed as unchecked((short)65535),
			// which is -1.
			const string __id = "setIBeaconMinorNumber.(S)Z";
		
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for setIBeaconPowerlevelAtOneMeter(short).
		/// </summary>
		static Delegate cb_setIBeaconPowerlevelAtOneMeter_S;
#pragma warning disable 0169
		static Delegate GetSetIBeaconPowerlevelAtOneMeter_SHandler ()
		{
			if (cb_setIBeaconPowerlevelAtOneMeter_S == null)
				cb_setIBeaconPowerlevelAtOneMeter_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_Z) n_SetIBeaconPowerlevelAtOneMeter_S);
			return cb_setIBeaconPowerlevelAtOneMeter_S;
		}

		static bool n_SetIBeaconPowerlevelAtOneMeter_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetIBeaconPowerlevelAtOneMeter (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='setIBeaconPowerlevelAtOneMeter' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("setIBeaconPowerlevelAtOneMeter", "(S)Z", "GetSetIBeaconPowerlevelAtOneMeter_SHandler")]
		public unsafe virtual bool SetIBeaconPowerlevelAtOneMeter (short p0)
		{
			// The value is passed as a signed short. This wrapper applies no range check, so any
			// short reaches Java.
			const string __id = "setIBeaconPowerlevelAtOneMeter.(S)Z";
		
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for setIBeaconUUID128(String). Its name carries the mangled Java
		/// parameter type.
		/// </summary>
		static Delegate cb_setIBeaconUUID128_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetIBeaconUUID128_Ljava_lang_String_Handler ()
		{
			if (cb_setIBeaconUUID128_Ljava_lang_String_ == null)
				cb_setIBeaconUUID128_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetIBeaconUUID128_Ljava_lang_String_);
			return cb_setIBeaconUUID128_Ljava_lang_String_;
		}

		static bool n_SetIBeaconUUID128_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. DoNotTransfer leaves the reference
			// with the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetIBeaconUUID128 (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='setIBeaconUUID128' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setIBeaconUUID128", "(Ljava/lang/String;)Z", "GetSetIBeaconUUID128_Ljava_lang_String_Handler")]
		public unsafe virtual bool SetIBeaconUUID128 (string p0)
		{
			// Takes the identifier as text, not as a UUID object. The string is passed to Java as
			// is, with no format check here.
			const string __id = "setIBeaconUUID128.(Ljava/lang/String;)Z";
		
			// Creates a Java string as a local reference. A null p0 is passed as a null Java
			// string.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Deletes the local string reference even if the Java call throws, after the
				// result has been read.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for setImmediateAlertLevel. _B marks the Java byte parameter.
		/// </summary>
		static Delegate cb_setImmediateAlertLevel_B;
#pragma warning disable 0169
		static Delegate GetSetImmediateAlertLevel_BHandler ()
		{
			if (cb_setImmediateAlertLevel_B == null)
				cb_setImmediateAlertLevel_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_Z) n_SetImmediateAlertLevel_B);
			return cb_setImmediateAlertLevel_B;
		}

		/// <summary>
		/// A Java byte is signed, so it arrives as sbyte, -128 to 127.
		/// </summary>
		static bool n_SetImmediateAlertLevel_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetImmediateAlertLevel (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='setImmediateAlertLevel' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("setImmediateAlertLevel", "(B)Z", "GetSetImmediateAlertLevel_BHandler")]
		public unsafe virtual bool SetImmediateAlertLevel (sbyte p0)
		{
			// Takes the alert level as a signed byte. Values from 128 to 255 must be cast, for
			// example unchecked((sbyte)200) is -56.
			const string __id = "setImmediateAlertLevel.(B)Z";
		
			var __args = stackalloc JniArgumentValue [1];
			// The sbyte goes to Java by value as a JNI byte. The boolean result is returned
			// unchanged.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for setLinklossAlertLevel(byte).
		/// </summary>
		static Delegate cb_setLinklossAlertLevel_B;
#pragma warning disable 0169
		static Delegate GetSetLinklossAlertLevel_BHandler ()
		{
			if (cb_setLinklossAlertLevel_B == null)
				cb_setLinklossAlertLevel_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_Z) n_SetLinklossAlertLevel_B);
			return cb_setLinklossAlertLevel_B;
		}

		static bool n_SetLinklossAlertLevel_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetLinklossAlertLevel (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='setLinklossAlertLevel' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("setLinklossAlertLevel", "(B)Z", "GetSetLinklossAlertLevel_BHandler")]
		public unsafe virtual bool SetLinklossAlertLevel (sbyte p0)
		{
			// Same signed-byte range as SetImmediateAlertLevel. It calls the separate Java method
			// setLinklossAlertLevel.
			const string __id = "setLinklossAlertLevel.(B)Z";
		
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for setName(String).
		/// </summary>
		static Delegate cb_setName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetName_Ljava_lang_String_Handler ()
		{
			if (cb_setName_Ljava_lang_String_ == null)
				cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetName_Ljava_lang_String_);
			return cb_setName_Ljava_lang_String_;
		}

		static bool n_SetName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the incoming Java string and passes it to the managed SetName, which may be
			// an override.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetName (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='setName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setName", "(Ljava/lang/String;)Z", "GetSetName_Ljava_lang_String_Handler")]
		public unsafe virtual bool SetName (string p0)
		{
			const string __id = "setName.(Ljava/lang/String;)Z";
		
			// Same string handling as SetIBeaconUUID128: create a local Java string, call, then
			// delete it in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Runs after the return value has been taken, so the reference is released on both
				// the normal and the exception path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for setPairState. _Z marks the boolean parameter.
		/// </summary>
		static Delegate cb_setPairState_Z;
#pragma warning disable 0169
		static Delegate GetSetPairState_ZHandler ()
		{
			if (cb_setPairState_Z == null)
				cb_setPairState_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPairState_Z);
			return cb_setPairState_Z;
		}

		/// <summary>
		/// Java-to-managed entry for setPairState. It passes the Java boolean straight to the
		/// managed method.
		/// </summary>
		static void n_SetPairState_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::CN.Ixlanex.Ble.IGateDevice __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateDevice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPairState (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateDevice']/method[@name='setPairState' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setPairState", "(Z)V", "GetSetPairState_ZHandler")]
		public unsafe virtual void SetPairState (bool p0)
		{
			// Returns void, so the result of the pairing step cannot be read from this call.
			const string __id = "setPairState.(Z)V";
		
			var __args = stackalloc JniArgumentValue [1];
			// The boolean is passed to Java by value, with no reference to clean up.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The shared member table for every call in this class. It ties the Java class name to
		/// IGateDevice and caches the method and constructor IDs looked up by each "name.signature"
		/// key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/ixlanex/ble/iGateDevice", typeof (IGateDevice));
	}
}
