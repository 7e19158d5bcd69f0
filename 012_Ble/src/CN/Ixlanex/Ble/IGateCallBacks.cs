/*
 * Managed side of a Java callback interface and of its two nested Java enum types, bridged through
 * JNI. Each interface method has a Register attribute that gives the Java method name, its JNI
 * signature and a connector naming a handler in the invoker type, so calls from Java reach a
 * managed implementation. For example, "(Ljava/lang/String;I[B)V" means a String, an int and a
 * byte array, returning void. Each nested sealed class wraps a Java enum and keeps one static
 * JniPeerMembers for its Java class. It reaches valueOf and values through static method calls and
 * each constant through a static field read, and it turns every returned local reference into a
 * managed wrapper. Each property read asks Java for the field value again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Ixlanex.Ble {
	// Metadata.xml XPath interface reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']"
	[Register ("cn/ixlanex/ble/iGateCallBacks", "", "CN.Ixlanex.Ble.IGateCallBacksInvoker")]
	public interface IGateCallBacks : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceConnected' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("iGateDeviceConnected", "(Ljava/lang/String;)V", "GetIGateDeviceConnected_Ljava_lang_String_Handler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateAndroid")]
		void IGateDeviceConnected (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceDisConnected' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("iGateDeviceDisConnected", "(Ljava/lang/String;)V", "GetIGateDeviceDisConnected_Ljava_lang_String_Handler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateAndroid")]
		void IGateDeviceDisConnected (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceFound' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("iGateDeviceFound", "(Ljava/lang/String;I[B)V", "GetIGateDeviceFound_Ljava_lang_String_IarrayBHandler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateAndroid")]
		void IGateDeviceFound (string p0, int p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceLinkLossAlertLevelReport' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte']]"
		[Register ("iGateDeviceLinkLossAlertLevelReport", "(Ljava/lang/String;B)V", "GetIGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_BHandler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateAndroid")]
		void IGateDeviceLinkLossAlertLevelReport (string p0, sbyte p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceReceivedCtr' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='byte[]']]"
		[Register ("iGateDeviceReceivedCtr", "(Landroid/bluetooth/BluetoothDevice;[B)V", "GetIGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayBHandler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateAndroid")]
		void IGateDeviceReceivedCtr (global::Android.Bluetooth.BluetoothDevice p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceReceivedData' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[Register ("iGateDeviceReceivedData", "(Ljava/lang/String;[B)V", "GetIGateDeviceReceivedData_Ljava_lang_String_arrayBHandler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateAndroid")]
		void IGateDeviceReceivedData (string p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceServiceBonded' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("iGateDeviceServiceBonded", "(Ljava/lang/String;)V", "GetIGateDeviceServiceBonded_Ljava_lang_String_Handler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateAndroid")]
		void IGateDeviceServiceBonded (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceServiceBonding' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("iGateDeviceServiceBonding", "(Ljava/lang/String;)V", "GetIGateDeviceServiceBonding_Ljava_lang_String_Handler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateAndroid")]
		void IGateDeviceServiceBonding (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceTxPowerReport' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte']]"
		[Register ("iGateDeviceTxPowerReport", "(Ljava/lang/String;B)V", "GetIGateDeviceTxPowerReport_Ljava_lang_String_BHandler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateAndroid")]
		void IGateDeviceTxPowerReport (string p0, sbyte p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceUpdateRssi' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("iGateDeviceUpdateRssi", "(Ljava/lang/String;I)V", "GetIGateDeviceUpdateRssi_Ljava_lang_String_IHandler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateAndroid")]
		void IGateDeviceUpdateRssi (string p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateHostDidUpdateState' and count(parameter)=1 and parameter[1][@type='cn.ixlanex.ble.iGateCallBacks.iGateHostState']]"
		[Register ("iGateHostDidUpdateState", "(Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;)V", "GetIGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_Handler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateAndroid")]
		void IGateHostDidUpdateState (global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState p0);

		// Metadata.xml XPath interface reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks.iGateDeviceState']"
		[global::Android.Runtime.Register ("cn/ixlanex/ble/iGateCallBacks$iGateDeviceState", DoNotGenerateAcw=true)]
		public sealed class IGateDeviceState : global::Java.Lang.Enum {

			/// <summary>
			/// One member table per enum class, keyed by the JNI class name, with the nested class
			/// written after a dollar sign. Every static method and field access below goes through
			/// it, and so do JniPeerMembers, ThresholdClass and class_ref. The typeof argument ties
			/// the Java class to this managed wrapper type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("cn/ixlanex/ble/iGateCallBacks$iGateDeviceState", typeof (IGateDeviceState));

			/// <summary>
			/// Handle of the Java class object, read through _members on each access rather than
			/// stored in a field, so internal callers get the same class reference that the static
			/// member lookups use.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base Java.Lang.Object this shared member table, so JNI calls made on an
			/// individual enum value resolve against this Java class.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the base class which Java class and which
			/// managed type this binding stands for. Both come from _members, so the two always
			/// describe the same pairing.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/** @hide */
			internal IGateDeviceState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks.iGateDeviceState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;", "")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState? ValueOf (string? a0)
			{
				// valueOf needs a Java string, so the managed name is first copied into a new JNI
				// local reference. The finally block releases it whether or not the call throws.
				IntPtr native_a0 = JNIEnv.NewString (a0);;
				try {
					// The single argument slot lives on the stack, which is why the method is
					// marked unsafe. It only has to live until InvokeObjectMethod returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_a0);
					// The member id joins the Java method name and its JNI signature with a dot:
					// "valueOf", taking one String and returning this enum type.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;", __args);
					// TransferLocalRef passes the returned local reference to GetObject, which
					// builds or finds the managed wrapper and takes over the reference, so this
					// method must not delete it as well.
					return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Only the argument string is deleted here; the result reference was already
					// handed over on the line above.
					JNIEnv.DeleteLocalRef (native_a0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks.iGateDeviceState']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;", "")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState?[] Values ()
			{
				// The empty parentheses in the signature mean no parameters, and the leading
				// bracket on the return type means an array of this enum. That is why the static
				// call gets null instead of an argument buffer.
				const string __id = "values.()[Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// JNIEnv.GetArray walks the Java array and builds a managed array whose element
				// type is this wrapper class. TransferLocalRef lets it release the array reference
				// once the copy is built.
				return (CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState?[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState));
			}

			/// <summary>
			/// Each constant property reads the Java static field named in its Register attribute.
			/// Its id is the field name, a dot, and the field's type descriptor, which is the enum
			/// class itself.
			/// </summary>
			[Register ("iGateDeviceStateUnknown")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState? IGateDeviceStateUnknown {
				get  {
					const string __id = "iGateDeviceStateUnknown.Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;";
			try {
				// GetObjectValue returns a local reference to the field's current value. The next
				// line passes that reference on with TransferLocalRef, just as valueOf does with
				// its result.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}

			/// <summary>
			/// Same single field read as the property above, for the Idle constant; only the field
			/// name in the id differs.
			/// </summary>
			[Register ("iGateDeviceStateIdle")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState? IGateDeviceStateIdle {
				get  {
					const string __id = "iGateDeviceStateIdle.Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}

			/// <summary>
			/// Reads the Connected constant. Two reads of this property go through separate JNI
			/// field lookups but refer to the same Java enum object.
			/// </summary>
			[Register ("iGateDeviceStateConnected")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState? IGateDeviceStateConnected {
				get  {
					const string __id = "iGateDeviceStateConnected.Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}

			/// <summary>
			/// Last device-state constant; its id ends with the same enum descriptor as the other
			/// three.
			/// </summary>
			[Register ("iGateDeviceStateBonded")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState? IGateDeviceStateBonded {
				get  {
					const string __id = "iGateDeviceStateBonded.Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks.iGateHostState']"
		[global::Android.Runtime.Register ("cn/ixlanex/ble/iGateCallBacks$iGateHostState", DoNotGenerateAcw=true)]
		public sealed class IGateHostState : global::Java.Lang.Enum {

			/// <summary>
			/// Member table for the host-state enum class. As in the device-state enum, it is the
			/// only per-class state, and every accessor below depends on it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("cn/ixlanex/ble/iGateCallBacks$iGateHostState", typeof (IGateHostState));

			/// <summary>
			/// Same class-handle lookup as in the device-state enum, read from _members each time.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Exposes the host-state member table to the base class, for calls made on individual
			/// host-state values.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the Java class handle for this binding, taken from the same member table as
			/// class_ref, so the two handles agree.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Reports the managed type registered with the member table, which is this wrapper
			/// class.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/** @hide */
			internal IGateHostState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks.iGateHostState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;", "")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState? ValueOf (string? a0)
			{
				// Converts the requested constant name into a JNI local string before the static
				// call, mirroring the device-state valueOf.
				IntPtr native_a0 = JNIEnv.NewString (a0);;
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_a0);
					// If the name matches none of the Java enum's constants, Java's Enum.valueOf
					// throws IllegalArgumentException. That exception comes back through this
					// invocation, and the finally block still frees the argument string.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;", __args);
					return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateHostState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The local reference for the name is freed here in every case, so repeated
					// lookups do not pile up local references.
					JNIEnv.DeleteLocalRef (native_a0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks.iGateHostState']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;", "")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState?[] Values ()
			{
				// Java's values() returns a new array holding all host-state constants in
				// declaration order, so callers may keep or change the array without affecting the
				// enum.
				const string __id = "values.()[Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The cast matches the element type given to GetArray, so each element arrives as
				// a host-state wrapper, or null.
				return (CN.Ixlanex.Ble.IGateCallBacks.IGateHostState?[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (CN.Ixlanex.Ble.IGateCallBacks.IGateHostState));
			}

			/// <summary>
			/// All host-state constants below follow one pattern: a field id built from the Java
			/// field name and the enum's type descriptor, one static field read, and a GetObject
			/// call that takes over the local reference.
			/// </summary>
			[Register ("iGateHostStateUnknown")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState? IGateHostStateUnknown {
				get  {
					const string __id = "iGateHostStateUnknown.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateHostState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}

			/// <summary>
			/// Reads the Disconnected field, using the same descriptor suffix as every other
			/// constant in this class.
			/// </summary>
			[Register ("iGateHostStateDisconnected")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState? IGateHostStateDisconnected {
				get  {
					const string __id = "iGateHostStateDisconnected.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateHostState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}

			/// <summary>
			/// Reads the Init field, with one JNI static field lookup per property access.
			/// </summary>
			[Register ("iGateHostStateInit")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState? IGateHostStateInit {
				get  {
					const string __id = "iGateHostStateInit.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateHostState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}

			/// <summary>
			/// Reads the BleUnsupported field; the wrapper comes from GetObject exactly as for the
			/// other constants.
			/// </summary>
			[Register ("iGateHostStateBleUnsupported")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState? IGateHostStateBleUnsupported {
				get  {
					const string __id = "iGateHostStateBleUnsupported.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateHostState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}

			/// <summary>
			/// Reads the BluetoothUnsupported field, which is a separate Java constant from
			/// BleUnsupported above.
			/// </summary>
			[Register ("iGateHostStateBluetoothUnsupported")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState? IGateHostStateBluetoothUnsupported {
				get  {
					const string __id = "iGateHostStateBluetoothUnsupported.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateHostState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}

			/// <summary>
			/// Reads the PoweredOff field through the shared static field accessor on _members.
			/// </summary>
			[Register ("iGateHostStatePoweredOff")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState? IGateHostStatePoweredOff {
				get  {
					const string __id = "iGateHostStatePoweredOff.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateHostState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}

			/// <summary>
			/// Reads the Idle field of the host-state enum. It is a different Java class and field
			/// from the device-state Idle constant, even though the names are alike.
			/// </summary>
			[Register ("iGateHostStateIdle")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState? IGateHostStateIdle {
				get  {
					const string __id = "iGateHostStateIdle.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateHostState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}

			/// <summary>
			/// Reads the Searching field, with the returned reference handed to GetObject through
			/// TransferLocalRef.
			/// </summary>
			[Register ("iGateHostStateSearching")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState? IGateHostStateSearching {
				get  {
					const string __id = "iGateHostStateSearching.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateHostState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}

			/// <summary>
			/// Reads the SearchStopped field; its id differs from Searching above only in the field
			/// name.
			/// </summary>
			[Register ("iGateHostStateSearchStopped")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState? IGateHostStateSearchStopped {
				get  {
					const string __id = "iGateHostStateSearchStopped.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateHostState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}

			/// <summary>
			/// Last host-state constant, read the same way as the others; its value can be compared
			/// with what the host-state callback passes in.
			/// </summary>
			[Register ("iGateHostStateConnecting")]
			public static unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState? IGateHostStateConnecting {
				get  {
					const string __id = "iGateHostStateConnecting.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<CN.Ixlanex.Ble.IGateCallBacks.IGateHostState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
				}
			}
		}

	}
}
