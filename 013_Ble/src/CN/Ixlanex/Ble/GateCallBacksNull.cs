/*
 * Lets managed code receive the gateway library's Java callback events and also call the Java
 * versions of those callbacks. Each event uses three cooperating members: a cached static delegate
 * returned by a handler getter, a static n_ method that Java calls through that delegate, and a
 * public virtual method that a subclass overrides. A call from Java enters the n_ method, which
 * finds the managed object, turns JNI handles into strings, arrays and wrappers, and calls the
 * virtual method. Calling the virtual method from managed code instead forwards the call to the
 * Java class's own implementation. Every JNI lookup goes through the shared static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Ixlanex.Ble
{
	// Metadata.xml XPath class reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateCallBacks.Null']"
	[global::Android.Runtime.Register ("cn/ixlanex/ble/iGateCallBacks$Null", DoNotGenerateAcw=true)]
	public class GateCallBacksNull : global::Java.Lang.Object, global::CN.Ixlanex.Ble.IGateCallBacks {
		/// <summary>
		/// The eleven cb_ fields start as null, and each handler getter fills its own field once,
		/// on first use. The runtime finds each getter by the third string of the matching Register
		/// attribute, so renaming a getter without changing that string breaks dispatch from Java.
		/// </summary>
		static Delegate cb_iGateDeviceConnected_Ljava_lang_String_;
		static Delegate cb_iGateDeviceDisConnected_Ljava_lang_String_;
		static Delegate cb_iGateDeviceFound_Ljava_lang_String_IarrayB;
		static Delegate cb_iGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_B;
		static Delegate cb_iGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayB;
		static Delegate cb_iGateDeviceReceivedData_Ljava_lang_String_arrayB;
		static Delegate cb_iGateDeviceServiceBonded_Ljava_lang_String_;
		static Delegate cb_iGateDeviceServiceBonding_Ljava_lang_String_;
		static Delegate cb_iGateDeviceTxPowerReport_Ljava_lang_String_B;
		static Delegate cb_iGateDeviceUpdateRssi_Ljava_lang_String_I;
		static Delegate cb_iGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_;
		/// <summary>
		/// Handle of the Java class shared by all instances. It comes from _members, which static
		/// initialization sets before any static member of the class runs.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's table of JNI method IDs, which every forwarding call
		/// below uses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// class level stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists; transfer
		/// says whether the wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected GateCallBacksNull (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Creates a new Java object and binds it to this managed instance.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe GateCallBacksNull ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means the Java side already created this object and is now
			// activating its managed peer, so a second Java instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// GetType rather than a fixed type lets a managed subclass get an instance of its own
			// Java peer class, so Java sees the overriding type and not the do-nothing base.
			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// TransferLocalRef gives the new local reference to this object, which keeps its own
			// lasting reference in place of the local one.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the Java-side construction, which depends on the handle SetHandle just
			// bound, so these two calls must stay in this order.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Builds the delegate on the first request and returns the same one afterwards.
		/// JNINativeWrapper.CreateDelegate wraps the n_ method so that a managed exception is dealt
		/// with at the JNI boundary instead of unwinding through Java frames.
		/// </summary>
		static Delegate GetIGateDeviceConnected_Ljava_lang_String_Handler ()
		{
			if (cb_iGateDeviceConnected_Ljava_lang_String_ == null)
				cb_iGateDeviceConnected_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IGateDeviceConnected_Ljava_lang_String_);
			return cb_iGateDeviceConnected_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point that Java calls with raw JNI handles. DoNotTransfer is used because those
		/// references belong to the Java caller, which frees them when the call returns.
		/// </summary>
		static void n_IGateDeviceConnected_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CN.Ixlanex.Ble.GateCallBacksNull __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksNull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString returns null for a null Java string despite the ! marker, so overrides
			// should cope with a null p0.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// This virtual call runs a subclass override when one exists; otherwise it runs the
			// method below, which calls back into Java.
			__this.IGateDeviceConnected (p0);
		}

		/// <summary>
		/// Ties this method to the Java method name and JNI signature and names the handler getter
		/// above; all three strings must match the Java class exactly.
		/// </summary>
		[global::Android.Runtime.Register ("iGateDeviceConnected", "(Ljava/lang/String;)V", "GetIGateDeviceConnected_Ljava_lang_String_Handler")]
		public virtual unsafe void IGateDeviceConnected (string? p0)
		{
			// The managed string becomes a new JNI local reference. The finally block frees it
			// even if the Java call throws, because each thread's local reference table is
			// limited.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls the Java method found by the "name.signature" key; _members looks up the
				// method ID the first time and reuses it afterwards.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("iGateDeviceConnected.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetIGateDeviceDisConnected_Ljava_lang_String_Handler ()
		{
			if (cb_iGateDeviceDisConnected_Ljava_lang_String_ == null)
				cb_iGateDeviceDisConnected_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IGateDeviceDisConnected_Ljava_lang_String_);
			return cb_iGateDeviceDisConnected_Ljava_lang_String_;
		}

		/// <summary>
		/// Follows the same path as the connected event; only the target method changes.
		/// </summary>
		static void n_IGateDeviceDisConnected_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CN.Ixlanex.Ble.GateCallBacksNull __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksNull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.IGateDeviceDisConnected (p0);
		}

		[global::Android.Runtime.Register ("iGateDeviceDisConnected", "(Ljava/lang/String;)V", "GetIGateDeviceDisConnected_Ljava_lang_String_Handler")]
		public virtual unsafe void IGateDeviceDisConnected (string? p0)
		{
			// A null p0 becomes a zero handle, so Java receives null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("iGateDeviceDisConnected.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetIGateDeviceFound_Ljava_lang_String_IarrayBHandler ()
		{
			if (cb_iGateDeviceFound_Ljava_lang_String_IarrayB == null)
				cb_iGateDeviceFound_Ljava_lang_String_IarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_IGateDeviceFound_Ljava_lang_String_IarrayB);
			return cb_iGateDeviceFound_Ljava_lang_String_IarrayB;
		}

		/// <summary>
		/// The int p1 arrives as a plain value and needs no conversion.
		/// </summary>
		static void n_IGateDeviceFound_Ljava_lang_String_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::CN.Ixlanex.Ble.GateCallBacksNull __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksNull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed byte[], so the handler works on a copy. A
			// null Java array gives null.
			byte[] p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.IGateDeviceFound (p0, p1, p2);
			// Writes the handler's changes back into the Java array so the Java caller sees them.
			// For example, if the handler sets p2[0] = 5, the Java array holds 5 at index 0 after
			// the return. A null array is skipped.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}

		[global::Android.Runtime.Register ("iGateDeviceFound", "(Ljava/lang/String;I[B)V", "GetIGateDeviceFound_Ljava_lang_String_IarrayBHandler")]
		public virtual unsafe void IGateDeviceFound (string? p0, int p1, byte[]? p2)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// NewArray copies p2 into a new Java array; a null p2 gives a zero handle.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				// Argument slots follow the Java parameter order: string, int, then byte array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("iGateDeviceFound.(Ljava/lang/String;I[B)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p2 != null) {
					// Copies the Java array back after the call so that changes made by the Java
					// method reach the caller's managed array, then frees the local reference. A
					// null p2 has no Java array to copy or free.
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				// Keeps p2 reachable until the Java call has finished with its copy.
				GC.KeepAlive (p2);
			}
		}

		static Delegate GetIGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_BHandler ()
		{
			if (cb_iGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_B == null)
				cb_iGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLB_V) n_IGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_B);
			return cb_iGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_B;
		}

		/// <summary>
		/// A Java byte arrives as sbyte, in the range -128 to 127; a Java byte with all bits set
		/// reads as -1.
		/// </summary>
		static void n_IGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_B (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1)
		{
			global::CN.Ixlanex.Ble.GateCallBacksNull __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksNull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.IGateDeviceLinkLossAlertLevelReport (p0, p1);
		}

		[global::Android.Runtime.Register ("iGateDeviceLinkLossAlertLevelReport", "(Ljava/lang/String;B)V", "GetIGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_BHandler")]
		public virtual unsafe void IGateDeviceLinkLossAlertLevelReport (string? p0, sbyte p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The sbyte goes to Java unchanged as a Java byte.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("iGateDeviceLinkLossAlertLevelReport.(Ljava/lang/String;B)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetIGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayBHandler ()
		{
			if (cb_iGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayB == null)
				cb_iGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_IGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayB);
			return cb_iGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayB;
		}

		static void n_IGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::CN.Ixlanex.Ble.GateCallBacksNull __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksNull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The BluetoothDevice arrives as an object handle and GetObject returns its managed
			// wrapper, or null if Java passed null.
			global::Android.Bluetooth.BluetoothDevice? p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.IGateDeviceReceivedCtr (p0, p1);
			// Uses the same copy-back as the found event so that Java sees any edits the handler
			// made.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		[global::Android.Runtime.Register ("iGateDeviceReceivedCtr", "(Landroid/bluetooth/BluetoothDevice;[B)V", "GetIGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayBHandler")]
		public virtual unsafe void IGateDeviceReceivedCtr (global::Android.Bluetooth.BluetoothDevice? p0, byte[]? p1)
		{
			// Only the array needs a new local reference; p0 already has its own Java handle and
			// is passed directly.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("iGateDeviceReceivedCtr.(Landroid/bluetooth/BluetoothDevice;[B)V", this, __args);
			} finally {
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps the device wrapper and the array alive so their Java handles stay valid
				// through the call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetIGateDeviceReceivedData_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_iGateDeviceReceivedData_Ljava_lang_String_arrayB == null)
				cb_iGateDeviceReceivedData_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_IGateDeviceReceivedData_Ljava_lang_String_arrayB);
			return cb_iGateDeviceReceivedData_Ljava_lang_String_arrayB;
		}

		static void n_IGateDeviceReceivedData_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::CN.Ixlanex.Ble.GateCallBacksNull __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksNull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.IGateDeviceReceivedData (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		[global::Android.Runtime.Register ("iGateDeviceReceivedData", "(Ljava/lang/String;[B)V", "GetIGateDeviceReceivedData_Ljava_lang_String_arrayBHandler")]
		public virtual unsafe void IGateDeviceReceivedData (string? p0, byte[]? p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Both handles are created before the try, and each one is freed in the finally block.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("iGateDeviceReceivedData.(Ljava/lang/String;[B)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetIGateDeviceServiceBonded_Ljava_lang_String_Handler ()
		{
			if (cb_iGateDeviceServiceBonded_Ljava_lang_String_ == null)
				cb_iGateDeviceServiceBonded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IGateDeviceServiceBonded_Ljava_lang_String_);
			return cb_iGateDeviceServiceBonded_Ljava_lang_String_;
		}

		/// <summary>
		/// Same connected-style path, for the bonded event.
		/// </summary>
		static void n_IGateDeviceServiceBonded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CN.Ixlanex.Ble.GateCallBacksNull __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksNull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.IGateDeviceServiceBonded (p0);
		}

		[global::Android.Runtime.Register ("iGateDeviceServiceBonded", "(Ljava/lang/String;)V", "GetIGateDeviceServiceBonded_Ljava_lang_String_Handler")]
		public virtual unsafe void IGateDeviceServiceBonded (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("iGateDeviceServiceBonded.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetIGateDeviceServiceBonding_Ljava_lang_String_Handler ()
		{
			if (cb_iGateDeviceServiceBonding_Ljava_lang_String_ == null)
				cb_iGateDeviceServiceBonding_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IGateDeviceServiceBonding_Ljava_lang_String_);
			return cb_iGateDeviceServiceBonding_Ljava_lang_String_;
		}

		/// <summary>
		/// Same path, for the bonding event.
		/// </summary>
		static void n_IGateDeviceServiceBonding_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CN.Ixlanex.Ble.GateCallBacksNull __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksNull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.IGateDeviceServiceBonding (p0);
		}

		[global::Android.Runtime.Register ("iGateDeviceServiceBonding", "(Ljava/lang/String;)V", "GetIGateDeviceServiceBonding_Ljava_lang_String_Handler")]
		public virtual unsafe void IGateDeviceServiceBonding (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("iGateDeviceServiceBonding.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetIGateDeviceTxPowerReport_Ljava_lang_String_BHandler ()
		{
			if (cb_iGateDeviceTxPowerReport_Ljava_lang_String_B == null)
				cb_iGateDeviceTxPowerReport_Ljava_lang_String_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLB_V) n_IGateDeviceTxPowerReport_Ljava_lang_String_B);
			return cb_iGateDeviceTxPowerReport_Ljava_lang_String_B;
		}

		/// <summary>
		/// Receives a Java byte as sbyte, as the alert-level event does.
		/// </summary>
		static void n_IGateDeviceTxPowerReport_Ljava_lang_String_B (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1)
		{
			global::CN.Ixlanex.Ble.GateCallBacksNull __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksNull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.IGateDeviceTxPowerReport (p0, p1);
		}

		[global::Android.Runtime.Register ("iGateDeviceTxPowerReport", "(Ljava/lang/String;B)V", "GetIGateDeviceTxPowerReport_Ljava_lang_String_BHandler")]
		public virtual unsafe void IGateDeviceTxPowerReport (string? p0, sbyte p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("iGateDeviceTxPowerReport.(Ljava/lang/String;B)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetIGateDeviceUpdateRssi_Ljava_lang_String_IHandler ()
		{
			if (cb_iGateDeviceUpdateRssi_Ljava_lang_String_I == null)
				cb_iGateDeviceUpdateRssi_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_IGateDeviceUpdateRssi_Ljava_lang_String_I);
			return cb_iGateDeviceUpdateRssi_Ljava_lang_String_I;
		}

		/// <summary>
		/// The int p1 passes through unchanged, matching a Java int.
		/// </summary>
		static void n_IGateDeviceUpdateRssi_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::CN.Ixlanex.Ble.GateCallBacksNull __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksNull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.IGateDeviceUpdateRssi (p0, p1);
		}

		[global::Android.Runtime.Register ("iGateDeviceUpdateRssi", "(Ljava/lang/String;I)V", "GetIGateDeviceUpdateRssi_Ljava_lang_String_IHandler")]
		public virtual unsafe void IGateDeviceUpdateRssi (string? p0, int p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The int p1 is passed to Java unchanged.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("iGateDeviceUpdateRssi.(Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetIGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_Handler ()
		{
			if (cb_iGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_ == null)
				cb_iGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_);
			return cb_iGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_;
		}

		static void n_IGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CN.Ixlanex.Ble.GateCallBacksNull __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksNull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the handle of the host-state object into its managed wrapper.
			global::CN.Ixlanex.Ble.GateCallBacksIGateHostState p0 = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateHostState> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.IGateHostDidUpdateState (p0);
		}

		[global::Android.Runtime.Register ("iGateHostDidUpdateState", "(Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;)V", "GetIGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_Handler")]
		public virtual unsafe void IGateHostDidUpdateState (global::CN.Ixlanex.Ble.GateCallBacksIGateHostState? p0)
		{
			// No local reference is created for p0, so the finally block only keeps it alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("iGateHostDidUpdateState.(Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Declared last, but static initialization sets it before any member is used. It pairs the
		/// Java class with this managed type and caches the method IDs behind the keys above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/ixlanex/ble/iGateCallBacks$Null", typeof (GateCallBacksNull));
	}
}
