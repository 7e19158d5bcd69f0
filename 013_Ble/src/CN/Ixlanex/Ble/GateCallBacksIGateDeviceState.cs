/*
 * Exposes the Java enum of gateway device states as managed objects. Each state property reads the
 * matching static field of the Java enum through _members on every access and wraps the returned
 * reference. ValueOf and Values call the enum's own static methods. The only constructor is
 * internal and wraps existing Java objects, so managed code can only get the constants Java
 * defines.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Ixlanex.Ble {

	// Metadata.xml XPath class reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateCallBacks.iGateDeviceState']"
	[global::Android.Runtime.Register ("cn/ixlanex/ble/iGateCallBacks$iGateDeviceState", DoNotGenerateAcw=true)]
	public sealed class GateCallBacksIGateDeviceState : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateCallBacks.iGateDeviceState']/field[@name='iGateDeviceStateBonded']"
		[Register ("iGateDeviceStateBonded")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState IGateDeviceStateBonded {
			// Each read is a JNI static-field lookup. TransferLocalRef gives the returned local
			// reference to the wrapper, so repeated reads do not pile up local references. Code
			// that reads a state often can keep the result instead of reading it again.
			get {
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState> (_members.StaticFields.GetObjectValue ("iGateDeviceStateBonded.Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateCallBacks.iGateDeviceState']/field[@name='iGateDeviceStateConnected']"
		[Register ("iGateDeviceStateConnected")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState IGateDeviceStateConnected {
			get {
				// Same lookup as the bonded state, for the connected field.
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState> (_members.StaticFields.GetObjectValue ("iGateDeviceStateConnected.Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateCallBacks.iGateDeviceState']/field[@name='iGateDeviceStateIdle']"
		[Register ("iGateDeviceStateIdle")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState IGateDeviceStateIdle {
			get {
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState> (_members.StaticFields.GetObjectValue ("iGateDeviceStateIdle.Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateCallBacks.iGateDeviceState']/field[@name='iGateDeviceStateUnknown']"
		[Register ("iGateDeviceStateUnknown")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState IGateDeviceStateUnknown {
			get {
				// Unknown is a Java constant like the others, not a managed default used when a
				// lookup fails.
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState> (_members.StaticFields.GetObjectValue ("iGateDeviceStateUnknown.Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java class handle for the enum, taken from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Internal, so managed code cannot create new states; the runtime uses it only to wrap
		/// existing Java constants.
		/// </summary>
		internal GateCallBacksIGateDeviceState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Pairs the nested Java enum class with this type and caches the field and method IDs used
		/// above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/ixlanex/ble/iGateCallBacks$iGateDeviceState", typeof (GateCallBacksIGateDeviceState));

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateCallBacks.iGateDeviceState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;", "")]
		public static unsafe global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState? ValueOf (string? p0)
		{
			// The name becomes a Java local reference, which is freed in finally even if valueOf
			// throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's Enum.valueOf needs the exact constant name and throws
				// IllegalArgumentException for an unknown name, or NullPointerException for null,
				// and the exception comes back as a Java exception. For example,
				// "iGateDeviceStateIdle" returns the Idle constant.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;", __args);
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGateCallBacks.iGateDeviceState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;", "")]
		public static unsafe global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState[] Values ()
		{
			// Java returns a new array on every call, and GetArray copies it into a new managed
			// array of wrappers in declaration order. Changing that array does not affect the
			// enum.
			return (global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::CN.Ixlanex.Ble.GateCallBacksIGateDeviceState));
		}

	}
}
