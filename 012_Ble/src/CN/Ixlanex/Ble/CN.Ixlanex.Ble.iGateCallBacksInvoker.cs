/*
 * Lets C# code call a Java object that implements the iGateCallBacks interface, and lets Java
 * calls on that interface reach a C# implementation. Going out, each public method turns its C#
 * arguments into JNI values in a stack buffer and invokes the Java method by name and signature
 * through the shared static peer-members table. It then releases the local references it made and
 * copies byte arrays back. Coming in, each Get…Handler method builds a delegate around a static n_
 * method on first use and caches it; the n_ method finds the managed object behind the Java
 * receiver, converts the arguments and calls the interface method on it. Byte arrays are copied
 * back after the call in both directions, so changes made by the callee are visible to the caller.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace CN.Ixlanex.Ble {
	/// <java-name>
	/// cn/ixlanex/ble/iGateCallBacks
	/// </java-name>
	[global::Android.Runtime.Register ("cn/ixlanex/ble/iGateCallBacks", DoNotGenerateAcw=true)]
	internal class IGateCallBacksInvoker : global::Java.Lang.Object, global::CN.Ixlanex.Ble.IGateCallBacks {
		/// <summary>
		/// One table is shared by every instance and every method in this class. It resolves the
		/// Java interface class and finds methods from the name-and-signature strings passed to
		/// InvokeAbstractVoidMethod.
		/// </summary>
		static readonly JniPeerMembers _members_cn_ixlanex_ble_iGateCallBacks = new XAPeerMembers ("cn/ixlanex/ble/iGateCallBacks", typeof (IGateCallBacksInvoker));

		/// <summary>
		/// Raw JNI handle of the Java interface class, read from the shared table; it is the same
		/// value that ThresholdClass returns.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_cn_ixlanex_ble_iGateCallBacks.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_cn_ixlanex_ble_iGateCallBacks; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_cn_ixlanex_ble_iGateCallBacks.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_cn_ixlanex_ble_iGateCallBacks.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle, and no Java object is created here. The transfer
		/// value tells the base class whether this wrapper takes over the reference or leaves it
		/// with its current owner.
		/// </summary>
		public IGateCallBacksInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Cache for the delegate that serves incoming iGateDeviceConnected calls. Holding it in a
		/// static field keeps the delegate reachable, so the native entry point built from it is
		/// not collected while Java may still call it.
		/// </summary>
		static Delegate cb_iGateDeviceConnected_IGateDeviceConnected_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and returns the cached one after that. The cast
		/// to _JniMarshal_PPL_V fixes its shape as (JNI env, receiver, one object reference)
		/// returning void, which matches a Java method that takes one String.
		/// </summary>
		static Delegate GetIGateDeviceConnected_Ljava_lang_String_Handler ()
		{
			if (cb_iGateDeviceConnected_IGateDeviceConnected_Ljava_lang_String__V == null)
				cb_iGateDeviceConnected_IGateDeviceConnected_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IGateDeviceConnected_Ljava_lang_String_);
			return cb_iGateDeviceConnected_IGateDeviceConnected_Ljava_lang_String__V;
		}

		/// <summary>
		/// Entry point for a Java call to iGateDeviceConnected. It finds the managed object paired
		/// with native__this, converts the Java string to a C# string and forwards the call.
		/// DoNotTransfer leaves both references owned by the JNI call frame, so nothing is released
		/// here.
		/// </summary>
		static void n_IGateDeviceConnected_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The ! operator only silences nullable warnings and does no runtime check, so
			// whatever GetString returned is passed on unchanged.
			__this.IGateDeviceConnected (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls iGateDeviceConnected on the wrapped Java object. The string becomes a new JNI
		/// local reference, is passed as the only argument, and is deleted in finally so it is
		/// released even when the Java method throws.
		/// </summary>
		public unsafe void IGateDeviceConnected (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// stackalloc puts the argument buffer on this method's stack frame. It stays valid
				// only until the method returns, which is enough because the Java call finishes
				// before then.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The string gives the Java method name and its JNI signature: one
				// java/lang/String argument and V for a void result. It must match the Java
				// interface exactly, or the method cannot be found.
				_members_cn_ixlanex_ble_iGateCallBacks.InstanceMethods.InvokeAbstractVoidMethod ("iGateDeviceConnected.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for incoming iGateDeviceDisConnected calls, kept reachable for the same
		/// reason as the connected-handler cache.
		/// </summary>
		static Delegate cb_iGateDeviceDisConnected_IGateDeviceDisConnected_Ljava_lang_String__V;
#pragma warning disable 0169
		static Delegate GetIGateDeviceDisConnected_Ljava_lang_String_Handler ()
		{
			if (cb_iGateDeviceDisConnected_IGateDeviceDisConnected_Ljava_lang_String__V == null)
				cb_iGateDeviceDisConnected_IGateDeviceDisConnected_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IGateDeviceDisConnected_Ljava_lang_String_);
			return cb_iGateDeviceDisConnected_IGateDeviceDisConnected_Ljava_lang_String__V;
		}

		static void n_IGateDeviceDisConnected_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IGateDeviceDisConnected (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Follows the same steps as IGateDeviceConnected for iGateDeviceDisConnected. The string
		/// is the only local reference created here, so it is the only one deleted.
		/// </summary>
		public unsafe void IGateDeviceDisConnected (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_cn_ixlanex_ble_iGateCallBacks.InstanceMethods.InvokeAbstractVoidMethod ("iGateDeviceDisConnected.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_iGateDeviceFound_IGateDeviceFound_Ljava_lang_String_IarrayB_V;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPLIL_V shape is (env, receiver, reference, int, reference), which
		/// matches the Java parameters String, int, byte[].
		/// </summary>
		static Delegate GetIGateDeviceFound_Ljava_lang_String_IarrayBHandler ()
		{
			if (cb_iGateDeviceFound_IGateDeviceFound_Ljava_lang_String_IarrayB_V == null)
				cb_iGateDeviceFound_IGateDeviceFound_Ljava_lang_String_IarrayB_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_IGateDeviceFound_Ljava_lang_String_IarrayB);
			return cb_iGateDeviceFound_IGateDeviceFound_Ljava_lang_String_IarrayB_V;
		}

		/// <summary>
		/// Incoming device-found call. The Java byte[] is copied into a managed array before the
		/// call, and the int arrives as a plain value with no conversion.
		/// </summary>
		static void n_IGateDeviceFound_Ljava_lang_String_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.IGateDeviceFound (p0!, p1, p2!);
			// Writes the managed array back into the Java array after the call. For example, if
			// the implementation set p2[0] from 0x01 to 0x02, the Java caller sees 0x02. This step
			// is skipped when no array was obtained.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Outgoing device-found call. Both the string and the byte array become new local
		/// references before the Java call, passed in the order String, int, byte[].
		/// </summary>
		public unsafe void IGateDeviceFound (string? p0, int p1, byte[] p2)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members_cn_ixlanex_ble_iGateCallBacks.InstanceMethods.InvokeAbstractVoidMethod ("iGateDeviceFound.(Ljava/lang/String;I[B)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Changes Java made to the array are copied into p2 before its local reference is
				// deleted. The copy has to come first because the reference cannot be used after
				// deletion. Both steps run only when a managed array was supplied.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				// Keeps p2 reachable up to this point, so the managed array is not collected while
				// the call and the copy-back are still using it.
				GC.KeepAlive (p2);
			}
		}

		static Delegate cb_iGateDeviceLinkLossAlertLevelReport_IGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_B_V;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLB_V passes the Java byte as an sbyte. Java bytes are signed, so a byte
		/// sent as 0xFF arrives as -1, within the range -128 to 127.
		/// </summary>
		static Delegate GetIGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_BHandler ()
		{
			if (cb_iGateDeviceLinkLossAlertLevelReport_IGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_B_V == null)
				cb_iGateDeviceLinkLossAlertLevelReport_IGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_B_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLB_V) n_IGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_B);
			return cb_iGateDeviceLinkLossAlertLevelReport_IGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_B_V;
		}

		/// <summary>
		/// Incoming link-loss alert level call. The sbyte value is passed on with no conversion or
		/// range check.
		/// </summary>
		static void n_IGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_B (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IGateDeviceLinkLossAlertLevelReport (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Outgoing link-loss alert level call. Only the string needs a local reference; the sbyte
		/// is passed by value.
		/// </summary>
		public unsafe void IGateDeviceLinkLossAlertLevelReport (string? p0, sbyte p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// B in the signature is the Java byte, which the sbyte argument matches.
				_members_cn_ixlanex_ble_iGateCallBacks.InstanceMethods.InvokeAbstractVoidMethod ("iGateDeviceLinkLossAlertLevelReport.(Ljava/lang/String;B)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_iGateDeviceReceivedCtr_IGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayB_V;
#pragma warning disable 0169
		/// <summary>
		/// Cache and builder for the handler that takes an Android BluetoothDevice and a byte
		/// array, shaped as (env, receiver, reference, reference).
		/// </summary>
		static Delegate GetIGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayBHandler ()
		{
			if (cb_iGateDeviceReceivedCtr_IGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayB_V == null)
				cb_iGateDeviceReceivedCtr_IGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayB_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_IGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayB);
			return cb_iGateDeviceReceivedCtr_IGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayB_V;
		}

		/// <summary>
		/// Incoming call carrying a BluetoothDevice. GetObject resolves it to its managed
		/// Android.Bluetooth.BluetoothDevice wrapper instead of converting it. The byte array is
		/// copied in and back out, as in the device-found handler.
		/// </summary>
		static void n_IGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.IGateDeviceReceivedCtr (p0!, p1!);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Outgoing call with a BluetoothDevice. No new reference is made for the device: the
		/// Handle of its Java peer is passed directly, or IntPtr.Zero when the device is null,
		/// which Java receives as null.
		/// </summary>
		public unsafe void IGateDeviceReceivedCtr (global::Android.Bluetooth.BluetoothDevice? p0, byte[] p1)
		{
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members_cn_ixlanex_ble_iGateCallBacks.InstanceMethods.InvokeAbstractVoidMethod ("iGateDeviceReceivedCtr.(Landroid/bluetooth/BluetoothDevice;[B)V", this, __args);
			} finally {
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// p0 is used only through its raw handle. KeepAlive stops the wrapper from being
				// collected, and its handle from being released, before the Java call has
				// finished.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		static Delegate cb_iGateDeviceReceivedData_IGateDeviceReceivedData_Ljava_lang_String_arrayB_V;
#pragma warning disable 0169
		/// <summary>
		/// Uses the same (env, receiver, reference, reference) shape as the BluetoothDevice
		/// handler, but here the first reference is a Java String.
		/// </summary>
		static Delegate GetIGateDeviceReceivedData_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_iGateDeviceReceivedData_IGateDeviceReceivedData_Ljava_lang_String_arrayB_V == null)
				cb_iGateDeviceReceivedData_IGateDeviceReceivedData_Ljava_lang_String_arrayB_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_IGateDeviceReceivedData_Ljava_lang_String_arrayB);
			return cb_iGateDeviceReceivedData_IGateDeviceReceivedData_Ljava_lang_String_arrayB_V;
		}

		/// <summary>
		/// Incoming received-data call. The string is converted and the byte array is copied in;
		/// after the call the array is written back to Java.
		/// </summary>
		static void n_IGateDeviceReceivedData_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.IGateDeviceReceivedData (p0!, p1!);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Outgoing received-data call. Unlike IGateDeviceReceivedCtr, both arguments are new local
		/// references, so both are released in finally, the array only when one was given.
		/// </summary>
		public unsafe void IGateDeviceReceivedData (string? p0, byte[]? p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members_cn_ixlanex_ble_iGateCallBacks.InstanceMethods.InvokeAbstractVoidMethod ("iGateDeviceReceivedData.(Ljava/lang/String;[B)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				GC.KeepAlive (p1);
			}
		}

		static Delegate cb_iGateDeviceServiceBonded_IGateDeviceServiceBonded_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the one-String handler for iGateDeviceServiceBonded, in the same way
		/// as the connected handler.
		/// </summary>
		static Delegate GetIGateDeviceServiceBonded_Ljava_lang_String_Handler ()
		{
			if (cb_iGateDeviceServiceBonded_IGateDeviceServiceBonded_Ljava_lang_String__V == null)
				cb_iGateDeviceServiceBonded_IGateDeviceServiceBonded_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IGateDeviceServiceBonded_Ljava_lang_String_);
			return cb_iGateDeviceServiceBonded_IGateDeviceServiceBonded_Ljava_lang_String__V;
		}

		static void n_IGateDeviceServiceBonded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IGateDeviceServiceBonded (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Outgoing bonded call. It creates, passes and deletes a single string reference.
		/// </summary>
		public unsafe void IGateDeviceServiceBonded (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_cn_ixlanex_ble_iGateCallBacks.InstanceMethods.InvokeAbstractVoidMethod ("iGateDeviceServiceBonded.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_iGateDeviceServiceBonding_IGateDeviceServiceBonding_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the one-String handler for iGateDeviceServiceBonding.
		/// </summary>
		static Delegate GetIGateDeviceServiceBonding_Ljava_lang_String_Handler ()
		{
			if (cb_iGateDeviceServiceBonding_IGateDeviceServiceBonding_Ljava_lang_String__V == null)
				cb_iGateDeviceServiceBonding_IGateDeviceServiceBonding_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IGateDeviceServiceBonding_Ljava_lang_String_);
			return cb_iGateDeviceServiceBonding_IGateDeviceServiceBonding_Ljava_lang_String__V;
		}

		static void n_IGateDeviceServiceBonding_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IGateDeviceServiceBonding (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Outgoing bonding call, following the same steps as the bonded call under a different
		/// method name.
		/// </summary>
		public unsafe void IGateDeviceServiceBonding (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_cn_ixlanex_ble_iGateCallBacks.InstanceMethods.InvokeAbstractVoidMethod ("iGateDeviceServiceBonding.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_iGateDeviceTxPowerReport_IGateDeviceTxPowerReport_Ljava_lang_String_B_V;
#pragma warning disable 0169
		/// <summary>
		/// Has the same shape as the link-loss alert handler: a String followed by a Java byte that
		/// arrives as an sbyte.
		/// </summary>
		static Delegate GetIGateDeviceTxPowerReport_Ljava_lang_String_BHandler ()
		{
			if (cb_iGateDeviceTxPowerReport_IGateDeviceTxPowerReport_Ljava_lang_String_B_V == null)
				cb_iGateDeviceTxPowerReport_IGateDeviceTxPowerReport_Ljava_lang_String_B_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLB_V) n_IGateDeviceTxPowerReport_Ljava_lang_String_B);
			return cb_iGateDeviceTxPowerReport_IGateDeviceTxPowerReport_Ljava_lang_String_B_V;
		}

		static void n_IGateDeviceTxPowerReport_Ljava_lang_String_B (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IGateDeviceTxPowerReport (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Outgoing TX power call. The sbyte is passed by value, so only the string reference needs
		/// releasing.
		/// </summary>
		public unsafe void IGateDeviceTxPowerReport (string? p0, sbyte p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members_cn_ixlanex_ble_iGateCallBacks.InstanceMethods.InvokeAbstractVoidMethod ("iGateDeviceTxPowerReport.(Ljava/lang/String;B)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_iGateDeviceUpdateRssi_IGateDeviceUpdateRssi_Ljava_lang_String_I_V;
#pragma warning disable 0169
		static Delegate GetIGateDeviceUpdateRssi_Ljava_lang_String_IHandler ()
		{
			if (cb_iGateDeviceUpdateRssi_IGateDeviceUpdateRssi_Ljava_lang_String_I_V == null)
				cb_iGateDeviceUpdateRssi_IGateDeviceUpdateRssi_Ljava_lang_String_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_IGateDeviceUpdateRssi_Ljava_lang_String_I);
			return cb_iGateDeviceUpdateRssi_IGateDeviceUpdateRssi_Ljava_lang_String_I_V;
		}

		static void n_IGateDeviceUpdateRssi_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IGateDeviceUpdateRssi (p0!, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Outgoing RSSI call. The int needs no JNI reference, so only the string is created and
		/// released.
		/// </summary>
		public unsafe void IGateDeviceUpdateRssi (string? p0, int p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members_cn_ixlanex_ble_iGateCallBacks.InstanceMethods.InvokeAbstractVoidMethod ("iGateDeviceUpdateRssi.(Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_iGateHostDidUpdateState_IGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState__V;
#pragma warning disable 0169
		static Delegate GetIGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_Handler ()
		{
			if (cb_iGateHostDidUpdateState_IGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState__V == null)
				cb_iGateHostDidUpdateState_IGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_);
			return cb_iGateHostDidUpdateState_IGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState__V;
		}

		/// <summary>
		/// Incoming host-state call. Its argument is a Java object of the nested iGateHostState
		/// type, which GetObject resolves to its managed wrapper.
		/// </summary>
		static void n_IGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IGateHostDidUpdateState (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Outgoing host-state call. The existing handle of the state object is passed, so no local
		/// reference is created or deleted, and finally only keeps p0 alive.
		/// </summary>
		public unsafe void IGateHostDidUpdateState (global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The $ in the signature joins the outer interface and its nested iGateHostState
				// type, which is how JNI names nested classes.
				_members_cn_ixlanex_ble_iGateCallBacks.InstanceMethods.InvokeAbstractVoidMethod ("iGateHostDidUpdateState.(Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

	}
}
