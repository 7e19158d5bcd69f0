/*
 * Lets managed code read the constants of a Java enum class and call its valueOf and values
 * methods through JNI. Each static property reads one Java static field by name and type signature
 * through the shared _members table, then wraps the returned reference in a managed peer that
 * takes ownership of it. class_ref, ThresholdClass, ThresholdType and JniPeerMembers all come from
 * that same table, so every lookup targets one Java class. Instances are created only through the
 * internal handle constructor, since there is no public one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Ixlanex.Ble {
	/// <summary>
	/// The $ in the JVM name marks a nested Java type, and DoNotGenerateAcw=true stops an Android
	/// callable wrapper from being produced, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("cn/ixlanex/ble/iGateCallBacks$iGateHostState", DoNotGenerateAcw=true)]
	public sealed class GateCallBacksIGateHostState : global::Java.Lang.Enum {
		[global::Android.Runtime.Register ("iGateHostStateBleUnsupported")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateHostState IGateHostStateBleUnsupported {
			get {
				// The lookup key is "fieldName.JNI type descriptor", and it must match the Java
				// field exactly or the lookup fails. TransferLocalRef hands the local reference to
				// GetObject, so no DeleteLocalRef follows. Every get makes a fresh JNI field read.
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateHostState> (_members.StaticFields.GetObjectValue ("iGateHostStateBleUnsupported.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("iGateHostStateBluetoothUnsupported")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateHostState IGateHostStateBluetoothUnsupported {
			get {
				// Same read-and-wrap pattern as above. Only the field name in the key changes, and
				// it must equal the name in the Register attribute.
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateHostState> (_members.StaticFields.GetObjectValue ("iGateHostStateBluetoothUnsupported.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("iGateHostStateConnecting")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateHostState IGateHostStateConnecting {
			get {
				// Cache the returned state if it is read in a loop, because each access crosses
				// into the JVM.
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateHostState> (_members.StaticFields.GetObjectValue ("iGateHostStateConnecting.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("iGateHostStateDisconnected")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateHostState IGateHostStateDisconnected {
			get {
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateHostState> (_members.StaticFields.GetObjectValue ("iGateHostStateDisconnected.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("iGateHostStateIdle")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateHostState IGateHostStateIdle {
			get {
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateHostState> (_members.StaticFields.GetObjectValue ("iGateHostStateIdle.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("iGateHostStateInit")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateHostState IGateHostStateInit {
			get {
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateHostState> (_members.StaticFields.GetObjectValue ("iGateHostStateInit.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("iGateHostStatePoweredOff")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateHostState IGateHostStatePoweredOff {
			get {
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateHostState> (_members.StaticFields.GetObjectValue ("iGateHostStatePoweredOff.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("iGateHostStateSearchStopped")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateHostState IGateHostStateSearchStopped {
			get {
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateHostState> (_members.StaticFields.GetObjectValue ("iGateHostStateSearchStopped.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("iGateHostStateSearching")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateHostState IGateHostStateSearching {
			get {
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateHostState> (_members.StaticFields.GetObjectValue ("iGateHostStateSearching.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("iGateHostStateUnknown")]
		public static global::CN.Ixlanex.Ble.GateCallBacksIGateHostState IGateHostStateUnknown {
			get {
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateHostState> (_members.StaticFields.GetObjectValue ("iGateHostStateUnknown.Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the base member so code that needs this class's raw JNI handle gets the handle of
		/// this enum class rather than java.lang.Enum's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning _members makes base-class helpers resolve fields and methods on this Java
			// class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the runtime which Java class and managed
			// type this wrapper binds. Both are read from _members so they cannot disagree.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether the peer takes over, copies or
		/// leaves alone the javaReference handle.
		/// </summary>
		internal GateCallBacksIGateHostState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This is the single static table that looks up the Java class and resolves members by the
		/// "name.signature" keys used above. Its JVM name must match the Register attribute on the
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/ixlanex/ble/iGateCallBacks$iGateHostState", typeof (GateCallBacksIGateHostState));

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;", "")]
		public unsafe static global::CN.Ixlanex.Ble.GateCallBacksIGateHostState ValueOf (string p0)
		{
			// Converts the managed name to a Java string local reference. The finally block frees
			// it even when valueOf throws, as Java enums do for a name that matches no constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A one-slot argument block on the stack, valid only for the duration of this
				// call. For example, ValueOf("iGateHostStateIdle") yields the same constant as the
				// IGateHostStateIdle property.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;", __args);
				return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.GateCallBacksIGateHostState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;", "")]
		public unsafe static global::CN.Ixlanex.Ble.GateCallBacksIGateHostState[] Values ()
		{
			// Passing null means values() takes no arguments. GetArray turns the returned Java
			// array into a managed array of wrappers and takes ownership of the array's local
			// reference. The element order is the Java declaration order, not the alphabetical
			// order of the properties above.
			return (CN.Ixlanex.Ble.GateCallBacksIGateHostState[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (CN.Ixlanex.Ble.GateCallBacksIGateHostState));
		}
	}
}
