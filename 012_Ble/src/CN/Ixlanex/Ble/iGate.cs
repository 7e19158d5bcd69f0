/*
 * Exposes a Java class that manages Bluetooth devices by address to C#, and lets managed
 * subclasses override its methods. Each public member turns its arguments into JNI values or
 * references and calls the Java method by name and signature through the shared _members table. It
 * then converts the result back and frees temporary local references in a finally block. For calls
 * from Java, each virtual member has a static n_ entry point and a lazily cached delegate, so a
 * Java call on a subclass reaches the managed override. Byte arrays are copied both ways, so
 * changes made on either side reach the caller.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using Java.Interop;
using Java.Util;

namespace CN.Ixlanex.Ble
{
    /// <summary>
    /// Binds this type to a Java class that already exists under that JNI name. DoNotGenerateAcw
    /// stops the build from emitting a Java wrapper for this type, so the named Java class itself
    /// must be present in the app at run time or every call below fails.
    /// </summary>
    [Register("cn/ixlanex/ble/iGate", DoNotGenerateAcw = true)]
    public class IGate : Java.Lang.Object
    {
        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists, for example
        /// one returned from a Java method. transfer says whether this wrapper takes over the given
        /// reference or leaves the caller's reference alone. The runtime finds it by its (handle,
        /// ownership) parameter list, so that list must not change.
        /// </summary>
        protected IGate(nint javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its (Context, UUID, callbacks) constructor and ties
        /// this managed object to it. Any argument may be null; it then reaches Java as a null
        /// reference, and the Java constructor decides what happens next.
        /// </summary>
        [Android.Runtime.Register(".ctor", "(Landroid/content/Context;Ljava/util/UUID;Lcn/ixlanex/ble/iGateCallBacks;)V", "")]
        public unsafe IGate(Android.Content.Context context, global::Java.Util.UUID uuid, CN.Ixlanex.Ble.IGateCallBacks callBacks) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle at this point means a Java object was attached before this body
            // ran, as when Java created the object and the runtime is building the managed side.
            // Returning early avoids creating a second Java object and overwriting the first
            // handle.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // The three JNI argument slots live on the stack only for this call. They hold raw
                // handles that the GC does not track, which is why the finally block keeps the
                // wrappers alive.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // A null wrapper becomes IntPtr.Zero, which JNI treats as a Java null.
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue(uuid == null ? IntPtr.Zero : ((global::Java.Lang.Object)uuid).Handle);
                // The cast through object compiles for the interface type. It throws
                // InvalidCastException at run time when callBacks is a managed implementation that
                // does not derive from Java.Lang.Object, so any implementation passed here must
                // derive from it.
                __args[2] = new JniArgumentValue(callBacks == null ? IntPtr.Zero : ((global::Java.Lang.Object)(object)callBacks).Handle);
                // Passing GetType() lets the runtime pick the Java class for the actual managed
                // type. For IGate itself that is the bound class; for a managed subclass it is the
                // subclass's own Java class, so Java sees the right type.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Ljava/util/UUID;Lcn/ixlanex/ble/iGateCallBacks;)V", this.GetType(), __args);
                // TransferLocalRef lets this wrapper take over the returned local reference and
                // keep a long-lived one in its place. The local reference must therefore not be
                // freed here.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Start and Finish split allocating the object from running its constructor, with
                // the handle stored in between. If the Java constructor calls a method that a
                // managed subclass overrides, that call can already find this managed object. Both
                // calls must use the same signature string.
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Ljava/util/UUID;Lcn/ixlanex/ble/iGateCallBacks;)V", this, __args);
            }
            finally
            {
                // The code above used only raw handles. Without these calls the GC could collect
                // or finalize a wrapper, and free its Java reference, while the constructor call
                // is still running.
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(uuid);
                global::System.GC.KeepAlive(callBacks);
            }
        }

        /// <summary>
        /// Same creation steps as the three-argument constructor, plus one Java boolean whose
        /// meaning is set by the Java constructor. The signature string ending in Z)V selects the
        /// four-parameter Java overload and must be the same in the Start and Finish calls.
        /// </summary>
        [Android.Runtime.Register(".ctor", "(Landroid/content/Context;Ljava/util/UUID;Lcn/ixlanex/ble/iGateCallBacks;Z)V", "")]
        public unsafe IGate(Android.Content.Context context, global::Java.Util.UUID uuid, CN.Ixlanex.Ble.IGateCallBacks callBacks, bool flag) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same early return as the three-argument constructor, for a Java object that is
            // already attached.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Four slots: three object handles followed by the flag, in the order of the Java
                // parameters.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue(uuid == null ? IntPtr.Zero : ((global::Java.Lang.Object)uuid).Handle);
                __args[2] = new JniArgumentValue(callBacks == null ? IntPtr.Zero : ((global::Java.Lang.Object)(object)callBacks).Handle);
                // A bool is stored directly as a JNI jboolean. Unlike the object arguments it
                // needs no handle, so it has no KeepAlive in the finally block.
                __args[3] = new JniArgumentValue(flag);
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Ljava/util/UUID;Lcn/ixlanex/ble/iGateCallBacks;Z)V", this.GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Ljava/util/UUID;Lcn/ixlanex/ble/iGateCallBacks;Z)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(uuid);
                global::System.GC.KeepAlive(callBacks);
            }
        }

        /// <summary>
        /// Cached delegate for Java-to-managed calls of getConnectedDevices. It stays null until
        /// the runtime first asks for the handler and is then reused. Holding it in a static field
        /// keeps it reachable for as long as Java may call it.
        /// </summary>
        static Delegate? cb_getConnectedDevices_GetConnectedDevices_Ljava_util_Set_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on ConnectedDevices. The runtime looks it up by that
        /// name when the Java wrapper of a managed subclass registers its native methods, so
        /// renaming it breaks that lookup.
        /// </summary>
        static Delegate GetGetConnectedDevicesHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetConnectedDevices so that managed
            // exceptions are handled before they cross into Java. The cast fixes the JNI shape:
            // env and this in, one object reference out.
            if (cb_getConnectedDevices_GetConnectedDevices_Ljava_util_Set_ == null)
                cb_getConnectedDevices_GetConnectedDevices_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetConnectedDevices);
            return cb_getConnectedDevices_GetConnectedDevices_Ljava_util_Set_;
        }

        /// <summary>
        /// Entry point Java uses to read the property on a managed subclass. GetObject with
        /// DoNotTransfer finds the managed peer without taking over Java's reference. The virtual
        /// property then runs, so Java receives the override's value.
        /// </summary>
        static IntPtr n_GetConnectedDevices(IntPtr jnienv, IntPtr native__this)
        {
            // The managed collection becomes a Java Set local reference that passes to Java when
            // this method returns. The ! operator only silences nullable analysis and adds no
            // run-time check.
            return Android.Runtime.JavaSet<string>.ToLocalJniHandle(Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ConnectedDevices);
        }
#pragma warning restore 0169

        /// <summary>
        /// Set of strings from getConnectedDevices. It is virtual so a subclass can supply its own
        /// set, which Java then also sees through n_GetConnectedDevices.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.ICollection<string> ConnectedDevices
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='getConnectedDevices' and count(parameter)=0]"
            [Register("getConnectedDevices", "()Ljava/util/Set;", "GetGetConnectedDevicesHandler")]
            get
            {
                // Calls getConnectedDevices by name and signature. For a managed subclass the
                // runtime makes a non-virtual Java call, so base.ConnectedDevices inside an
                // override reaches Java instead of recursing. The JavaSet wrapper takes over the
                // returned local reference, so no DeleteLocalRef is needed.
                return Android.Runtime.JavaSet<string>.FromJniHandle(_members.InstanceMethods.InvokeVirtualObjectMethod("getConnectedDevices.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Same caching role as the connected-devices field, for getIGateState.
        /// </summary>
        static Delegate? cb_getIGateState_GetIGateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_;
#pragma warning disable 0169
        /// <summary>
        /// Looked up by name from the Register attribute on IGateState and built once, on first
        /// request.
        /// </summary>
        static Delegate GetGetIGateStateHandler()
        {
            if (cb_getIGateState_GetIGateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_ == null)
                cb_getIGateState_GetIGateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetIGateState);
            return cb_getIGateState_GetIGateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_;
        }

        /// <summary>
        /// Java-side entry for getIGateState on a managed subclass. It returns whatever the
        /// overridden property yields.
        /// </summary>
        static IntPtr n_GetIGateState(IntPtr jnienv, IntPtr native__this)
        {
            // JNIEnv.ToLocalJniHandle gives Java a new local reference to the state object, so the
            // managed wrapper keeps its own reference.
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IGateState);
        }
#pragma warning restore 0169

        /// <summary>
        /// Value of getIGateState, exposed as the nested IGateCallBacks.IGateHostState type;
        /// virtual so subclasses can replace it.
        /// </summary>
        public virtual unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState IGateState
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='getIGateState' and count(parameter)=0]"
            [Register("getIGateState", "()Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;", "GetGetIGateStateHandler")]
            get
            {
                // GetObject reuses the live managed peer for the same Java object if there is one,
                // and otherwise creates a wrapper. TransferLocalRef hands it the returned
                // reference.
                return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks.IGateHostState>(_members.InstanceMethods.InvokeVirtualObjectMethod("getIGateState.()Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Cache for the enableBluetoothAdapter handler, filled on first request.
        /// </summary>
        static Delegate? cb_enableBluetoothAdapter_EnableBluetoothAdapter_V;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on EnableBluetoothAdapter.
        /// </summary>
        static Delegate GetEnableBluetoothAdapterHandler()
        {
            if (cb_enableBluetoothAdapter_EnableBluetoothAdapter_V == null)
                cb_enableBluetoothAdapter_EnableBluetoothAdapter_V = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_EnableBluetoothAdapter);
            return cb_enableBluetoothAdapter_EnableBluetoothAdapter_V;
        }

        /// <summary>
        /// No arguments or result cross the boundary, so this only resolves the managed peer and
        /// runs the virtual method.
        /// </summary>
        static void n_EnableBluetoothAdapter(IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnableBluetoothAdapter();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='enableBluetoothAdapter' and count(parameter)=0]"
        [Register("enableBluetoothAdapter", "()V", "GetEnableBluetoothAdapterHandler")]
        public virtual unsafe void EnableBluetoothAdapter()
        {
            // Passing null for the arguments matches the ()V signature. The Java method's effect
            // on the adapter is decided on the Java side.
            _members.InstanceMethods.InvokeVirtualVoidMethod("enableBluetoothAdapter.()V", this, null);
        }

        /// <summary>
        /// Cache for the iGateDeviceBondService handler: one Java string in, jboolean out.
        /// </summary>
        static Delegate? cb_iGateDeviceBondService_IGateDeviceBondService_Ljava_lang_String__Z;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on IGateDeviceBondService; returns the cached delegate
        /// after creating it once.
        /// </summary>
        static Delegate GetIGateDeviceBondService_Ljava_lang_String_Handler()
        {
            if (cb_iGateDeviceBondService_IGateDeviceBondService_Ljava_lang_String__Z == null)
                cb_iGateDeviceBondService_IGateDeviceBondService_Ljava_lang_String__Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_IGateDeviceBondService_Ljava_lang_String_);
            return cb_iGateDeviceBondService_IGateDeviceBondService_Ljava_lang_String__Z;
        }

        /// <summary>
        /// Java-to-managed entry. The address reference is copied into a managed string with
        /// DoNotTransfer, since Java still owns that reference, and the override's bool goes back
        /// to Java as a jboolean.
        /// </summary>
        static bool n_IGateDeviceBondService_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.IGateDeviceBondService(bluetoothAddress);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceBondService' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("iGateDeviceBondService", "(Ljava/lang/String;)Z", "GetIGateDeviceBondService_Ljava_lang_String_Handler")]
        public virtual unsafe bool IGateDeviceBondService(string? bluetoothAddress)
        {
            // The address is copied into a new Java string whose local reference this method owns.
            // The finally block frees it even if the Java call throws, so repeated calls do not
            // fill the local reference table.
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                // Returns the Java boolean unchanged; the Java method decides what true and false
                // mean.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("iGateDeviceBondService.(Ljava/lang/String;)Z", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
            }
        }

        /// <summary>
        /// Cache for iGateDeviceBondServiceContinue, which has the same string-in, boolean-out
        /// shape as the bond call above.
        /// </summary>
        static Delegate? cb_iGateDeviceBondServiceContinue_IGateDeviceBondServiceContinue_Ljava_lang_String__Z;
#pragma warning disable 0169
        static Delegate GetIGateDeviceBondServiceContinue_Ljava_lang_String_Handler()
        {
            // Creates the delegate for n_IGateDeviceBondServiceContinue on the first request only.
            if (cb_iGateDeviceBondServiceContinue_IGateDeviceBondServiceContinue_Ljava_lang_String__Z == null)
                cb_iGateDeviceBondServiceContinue_IGateDeviceBondServiceContinue_Ljava_lang_String__Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_IGateDeviceBondServiceContinue_Ljava_lang_String_);
            return cb_iGateDeviceBondServiceContinue_IGateDeviceBondServiceContinue_Ljava_lang_String__Z;
        }

        static bool n_IGateDeviceBondServiceContinue_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress)
        {
            // Resolves the managed peer so that an override of IGateDeviceBondServiceContinue, not
            // the base binding, handles the call from Java.
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.IGateDeviceBondServiceContinue(bluetoothAddress);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceBondServiceContinue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("iGateDeviceBondServiceContinue", "(Ljava/lang/String;)Z", "GetIGateDeviceBondServiceContinue_Ljava_lang_String_Handler")]
        public virtual unsafe bool IGateDeviceBondServiceContinue(string? bluetoothAddress)
        {
            // Same temporary Java string as in IGateDeviceBondService, released in the finally
            // block.
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                // The signature (Ljava/lang/String;)Z must match the Java method exactly, or the
                // method lookup fails when the call is made.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("iGateDeviceBondServiceContinue.(Ljava/lang/String;)Z", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
            }
        }

        /// <summary>
        /// Cache for the iGateDeviceConnect handler.
        /// </summary>
        static Delegate? cb_iGateDeviceConnect_IGateDeviceConnect_Ljava_lang_String__Z;
#pragma warning disable 0169
        static Delegate GetIGateDeviceConnect_Ljava_lang_String_Handler()
        {
            if (cb_iGateDeviceConnect_IGateDeviceConnect_Ljava_lang_String__Z == null)
                cb_iGateDeviceConnect_IGateDeviceConnect_Ljava_lang_String__Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_IGateDeviceConnect_Ljava_lang_String_);
            return cb_iGateDeviceConnect_IGateDeviceConnect_Ljava_lang_String__Z;
        }

        /// <summary>
        /// Reached from Java only when a managed subclass's Java wrapper forwards
        /// iGateDeviceConnect. The override then runs with the converted address.
        /// </summary>
        static bool n_IGateDeviceConnect_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.IGateDeviceConnect(bluetoothAddress);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceConnect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("iGateDeviceConnect", "(Ljava/lang/String;)Z", "GetIGateDeviceConnect_Ljava_lang_String_Handler")]
        public virtual unsafe bool IGateDeviceConnect(string? bluetoothAddress)
        {
            // Temporary Java copy of the address, owned here and freed in finally.
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                // The boolean from Java's iGateDeviceConnect is passed through without change.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("iGateDeviceConnect.(Ljava/lang/String;)Z", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
            }
        }

        /// <summary>
        /// Cache for the iGateDeviceDisconnect handler, whose signature returns void.
        /// </summary>
        static Delegate? cb_iGateDeviceDisconnect_IGateDeviceDisconnect_Ljava_lang_String__V;
#pragma warning disable 0169
        static Delegate GetIGateDeviceDisconnect_Ljava_lang_String_Handler()
        {
            if (cb_iGateDeviceDisconnect_IGateDeviceDisconnect_Ljava_lang_String__V == null)
                cb_iGateDeviceDisconnect_IGateDeviceDisconnect_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_IGateDeviceDisconnect_Ljava_lang_String_);
            return cb_iGateDeviceDisconnect_IGateDeviceDisconnect_Ljava_lang_String__V;
        }

        /// <summary>
        /// Void variant: Java waits only for the managed method to finish, and nothing is converted
        /// back.
        /// </summary>
        static void n_IGateDeviceDisconnect_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            __this.IGateDeviceDisconnect(bluetoothAddress);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceDisconnect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("iGateDeviceDisconnect", "(Ljava/lang/String;)V", "GetIGateDeviceDisconnect_Ljava_lang_String_Handler")]
        public virtual unsafe void IGateDeviceDisconnect(string? bluetoothAddress)
        {
            // Temporary Java copy of the address, freed below whether or not the call succeeds.
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                // InvokeVirtualVoidMethod has no result to convert. An exception thrown by the
                // Java method surfaces as a managed exception after the finally block has freed
                // the string.
                _members.InstanceMethods.InvokeVirtualVoidMethod("iGateDeviceDisconnect.(Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
            }
        }

        /// <summary>
        /// Cache for iGateDeviceGetLinklossAlertLevel. Despite the name, its JNI signature returns
        /// a boolean, not a level, so this binding yields only that boolean.
        /// </summary>
        static Delegate? cb_iGateDeviceGetLinklossAlertLevel_IGateDeviceGetLinklossAlertLevel_Ljava_lang_String__Z;
#pragma warning disable 0169
        static Delegate GetIGateDeviceGetLinklossAlertLevel_Ljava_lang_String_Handler()
        {
            if (cb_iGateDeviceGetLinklossAlertLevel_IGateDeviceGetLinklossAlertLevel_Ljava_lang_String__Z == null)
                cb_iGateDeviceGetLinklossAlertLevel_IGateDeviceGetLinklossAlertLevel_Ljava_lang_String__Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_IGateDeviceGetLinklossAlertLevel_Ljava_lang_String_);
            return cb_iGateDeviceGetLinklossAlertLevel_IGateDeviceGetLinklossAlertLevel_Ljava_lang_String__Z;
        }

        /// <summary>
        /// Converts the address and passes the override's boolean back to Java.
        /// </summary>
        static bool n_IGateDeviceGetLinklossAlertLevel_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.IGateDeviceGetLinklossAlertLevel(bluetoothAddress);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceGetLinklossAlertLevel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("iGateDeviceGetLinklossAlertLevel", "(Ljava/lang/String;)Z", "GetIGateDeviceGetLinklossAlertLevel_Ljava_lang_String_Handler")]
        public virtual unsafe bool IGateDeviceGetLinklossAlertLevel(string? bluetoothAddress)
        {
            // Address copied into a Java string for the call; released in finally.
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                // Only the boolean crosses back; no level value is returned by this method.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("iGateDeviceGetLinklossAlertLevel.(Ljava/lang/String;)Z", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
            }
        }

        /// <summary>
        /// Cache for iGateDeviceGetName, the one device call here that returns a Java string.
        /// </summary>
        static Delegate? cb_iGateDeviceGetName_IGateDeviceGetName_Ljava_lang_String__Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetIGateDeviceGetName_Ljava_lang_String_Handler()
        {
            if (cb_iGateDeviceGetName_IGateDeviceGetName_Ljava_lang_String__Ljava_lang_String_ == null)
                cb_iGateDeviceGetName_IGateDeviceGetName_Ljava_lang_String__Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_IGateDeviceGetName_Ljava_lang_String_);
            return cb_iGateDeviceGetName_IGateDeviceGetName_Ljava_lang_String__Ljava_lang_String_;
        }

        /// <summary>
        /// The managed name is copied into a new Java string local reference, which passes to Java
        /// when this returns.
        /// </summary>
        static IntPtr n_IGateDeviceGetName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            string __ret = __this.IGateDeviceGetName(bluetoothAddress);
            return JNIEnv.NewString(__ret);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceGetName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("iGateDeviceGetName", "(Ljava/lang/String;)Ljava/lang/String;", "GetIGateDeviceGetName_Ljava_lang_String_Handler")]
        public virtual unsafe string? IGateDeviceGetName(string? bluetoothAddress)
        {
            // Temporary Java string for the address, released in the finally block.
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("iGateDeviceGetName.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
                // GetString with TransferLocalRef copies the returned Java string into a managed
                // one and frees the returned reference, so no further cleanup is needed for it.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
            }
        }

        /// <summary>
        /// Cache for iGateDeviceGetRemoteRssi. Like the link-loss getter, its signature returns
        /// only a boolean.
        /// </summary>
        static Delegate? cb_iGateDeviceGetRemoteRssi_IGateDeviceGetRemoteRssi_Ljava_lang_String__Z;
#pragma warning disable 0169
        static Delegate GetIGateDeviceGetRemoteRssi_Ljava_lang_String_Handler()
        {
            if (cb_iGateDeviceGetRemoteRssi_IGateDeviceGetRemoteRssi_Ljava_lang_String__Z == null)
                cb_iGateDeviceGetRemoteRssi_IGateDeviceGetRemoteRssi_Ljava_lang_String__Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_IGateDeviceGetRemoteRssi_Ljava_lang_String_);
            return cb_iGateDeviceGetRemoteRssi_IGateDeviceGetRemoteRssi_Ljava_lang_String__Z;
        }

        /// <summary>
        /// Converts the address and forwards to the virtual method, returning its boolean to Java.
        /// </summary>
        static bool n_IGateDeviceGetRemoteRssi_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.IGateDeviceGetRemoteRssi(bluetoothAddress);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceGetRemoteRssi' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("iGateDeviceGetRemoteRssi", "(Ljava/lang/String;)Z", "GetIGateDeviceGetRemoteRssi_Ljava_lang_String_Handler")]
        public virtual unsafe bool IGateDeviceGetRemoteRssi(string? bluetoothAddress)
        {
            // Address copied into a Java string for the duration of the call.
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                // Returns only the boolean result; this method returns no signal-strength value.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("iGateDeviceGetRemoteRssi.(Ljava/lang/String;)Z", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
            }
        }

        /// <summary>
        /// Cache for iGateDeviceGetState, which returns an object of the nested IGateDeviceState
        /// type.
        /// </summary>
        static Delegate? cb_iGateDeviceGetState_IGateDeviceGetState_Ljava_lang_String__Lcn_ixlanex_ble_iGateCallBacks_iGateDeviceState_;
#pragma warning disable 0169
        static Delegate GetIGateDeviceGetState_Ljava_lang_String_Handler()
        {
            if (cb_iGateDeviceGetState_IGateDeviceGetState_Ljava_lang_String__Lcn_ixlanex_ble_iGateCallBacks_iGateDeviceState_ == null)
                cb_iGateDeviceGetState_IGateDeviceGetState_Ljava_lang_String__Lcn_ixlanex_ble_iGateCallBacks_iGateDeviceState_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_IGateDeviceGetState_Ljava_lang_String_);
            return cb_iGateDeviceGetState_IGateDeviceGetState_Ljava_lang_String__Lcn_ixlanex_ble_iGateCallBacks_iGateDeviceState_;
        }

        /// <summary>
        /// Forwards to the override and hands Java a fresh local reference to the state object it
        /// returns.
        /// </summary>
        static IntPtr n_IGateDeviceGetState_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.IGateDeviceGetState(bluetoothAddress));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceGetState' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("iGateDeviceGetState", "(Ljava/lang/String;)Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;", "GetIGateDeviceGetState_Ljava_lang_String_Handler")]
        public virtual unsafe global::CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState? IGateDeviceGetState(string? bluetoothAddress)
        {
            // Temporary Java string for the address, freed in finally.
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("iGateDeviceGetState.(Ljava/lang/String;)Lcn/ixlanex/ble/iGateCallBacks$iGateDeviceState;", this, __args);
                // GetObject wraps the returned reference as IGateDeviceState and reuses a live
                // managed peer if one exists. TransferLocalRef means the returned reference needs
                // no separate delete.
                return global::Java.Lang.Object.GetObject<global::CN.Ixlanex.Ble.IGateCallBacks.IGateDeviceState>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
            }
        }

        /// <summary>
        /// Cache for iGateDeviceGetTxPower, again a boolean-only signature.
        /// </summary>
        static Delegate? cb_iGateDeviceGetTxPower_IGateDeviceGetTxPower_Ljava_lang_String__Z;
#pragma warning disable 0169
        static Delegate GetIGateDeviceGetTxPower_Ljava_lang_String_Handler()
        {
            if (cb_iGateDeviceGetTxPower_IGateDeviceGetTxPower_Ljava_lang_String__Z == null)
                cb_iGateDeviceGetTxPower_IGateDeviceGetTxPower_Ljava_lang_String__Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_IGateDeviceGetTxPower_Ljava_lang_String_);
            return cb_iGateDeviceGetTxPower_IGateDeviceGetTxPower_Ljava_lang_String__Z;
        }

        /// <summary>
        /// Converts the address and returns the override's boolean to Java.
        /// </summary>
        static bool n_IGateDeviceGetTxPower_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.IGateDeviceGetTxPower(bluetoothAddress);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceGetTxPower' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("iGateDeviceGetTxPower", "(Ljava/lang/String;)Z", "GetIGateDeviceGetTxPower_Ljava_lang_String_Handler")]
        public virtual unsafe bool IGateDeviceGetTxPower(string? bluetoothAddress)
        {
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                // Returns only the boolean from the Java method.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("iGateDeviceGetTxPower.(Ljava/lang/String;)Z", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
            }
        }

        /// <summary>
        /// Cache for iGateDeviceSendCtr, which takes an address and a byte array.
        /// </summary>
        static Delegate? cb_iGateDeviceSendCtr_IGateDeviceSendCtr_Ljava_lang_String_arrayB_Z;
#pragma warning disable 0169
        static Delegate GetIGateDeviceSendCtr_Ljava_lang_String_arrayBHandler()
        {
            if (cb_iGateDeviceSendCtr_IGateDeviceSendCtr_Ljava_lang_String_arrayB_Z == null)
                cb_iGateDeviceSendCtr_IGateDeviceSendCtr_Ljava_lang_String_arrayB_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_Z)n_IGateDeviceSendCtr_Ljava_lang_String_arrayB);
            return cb_iGateDeviceSendCtr_IGateDeviceSendCtr_Ljava_lang_String_arrayB_Z;
        }

        /// <summary>
        /// Java-to-managed entry with a byte array. The Java array is copied into a new managed
        /// byte[] and the override may read or change it. The managed contents are then copied
        /// back, so Java sees any changes.
        /// </summary>
        static bool n_IGateDeviceSendCtr_Ljava_lang_String_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress, IntPtr native_data)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            // GetArray copies the elements. DoNotTransfer leaves Java's reference to the array
            // untouched.
            var data = (byte[]?)JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            bool __ret = __this.IGateDeviceSendCtr(bluetoothAddress, data);
            // Copy-back runs only when an array came in; a null Java array leaves nothing to
            // write.
            if (data != null)
                JNIEnv.CopyArray(data, native_data);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceSendCtr' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
        [Register("iGateDeviceSendCtr", "(Ljava/lang/String;[B)Z", "GetIGateDeviceSendCtr_Ljava_lang_String_arrayBHandler")]
        public virtual unsafe bool IGateDeviceSendCtr(string? bluetoothAddress, byte[]? data)
        {
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            // NewArray copies data into a new Java byte array. For example, a 20-byte buffer
            // becomes a 20-element Java array, and Java's writes to it do not reach data until the
            // copy-back below.
            IntPtr native_data = JNIEnv.NewArray(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                // The address and the array go to Java in the same order as the
                // (Ljava/lang/String;[B) parameters.
                __args[1] = new JniArgumentValue(native_data);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("iGateDeviceSendCtr.(Ljava/lang/String;[B)Z", this, __args);
            }
            finally
            {
                // The address reference is freed first; it is never copied back.
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
                if (data != null)
                {
                    // Copies the Java array back into data after the call, so writes made by the
                    // Java method appear in the caller's array, then frees the array reference.
                    JNIEnv.CopyArray(native_data, data);
                    JNIEnv.DeleteLocalRef(native_data);
                }
                // Keeps data reachable until the copy-back has finished.
                GC.KeepAlive(data);
            }
        }

        /// <summary>
        /// Cache for iGateDeviceSendData, which has the same address-plus-bytes shape as
        /// iGateDeviceSendCtr.
        /// </summary>
        static Delegate? cb_iGateDeviceSendData_IGateDeviceSendData_Ljava_lang_String_arrayB_Z;
#pragma warning disable 0169
        static Delegate GetIGateDeviceSendData_Ljava_lang_String_arrayBHandler()
        {
            if (cb_iGateDeviceSendData_IGateDeviceSendData_Ljava_lang_String_arrayB_Z == null)
                cb_iGateDeviceSendData_IGateDeviceSendData_Ljava_lang_String_arrayB_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_Z)n_IGateDeviceSendData_Ljava_lang_String_arrayB);
            return cb_iGateDeviceSendData_IGateDeviceSendData_Ljava_lang_String_arrayB_Z;
        }

        /// <summary>
        /// Same copy-in, copy-out handling of the byte array as n_IGateDeviceSendCtr.
        /// </summary>
        static bool n_IGateDeviceSendData_Ljava_lang_String_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress, IntPtr native_data)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            // Managed copy of the Java bytes; changes made by the override are written back below.
            var data = (byte[]?)JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            bool __ret = __this.IGateDeviceSendData(bluetoothAddress, data);
            if (data != null)
                JNIEnv.CopyArray(data, native_data);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceSendData' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
        [Register("iGateDeviceSendData", "(Ljava/lang/String;[B)Z", "GetIGateDeviceSendData_Ljava_lang_String_arrayBHandler")]
        public virtual unsafe bool IGateDeviceSendData(string? bluetoothAddress, byte[]? data)
        {
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            // Same copy of data into a new Java array as in IGateDeviceSendCtr.
            IntPtr native_data = JNIEnv.NewArray(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                __args[1] = new JniArgumentValue(native_data);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("iGateDeviceSendData.(Ljava/lang/String;[B)Z", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
                if (data != null)
                {
                    // Copy-back then release, as in IGateDeviceSendCtr. A caller that reuses one
                    // buffer for several sends sees any edits the Java method made.
                    JNIEnv.CopyArray(native_data, data);
                    JNIEnv.DeleteLocalRef(native_data);
                }
                // Holds data alive until its contents have been copied back.
                GC.KeepAlive(data);
            }
        }

        /// <summary>
        /// Cache for iGateDeviceSetImmediateAlertLevel: a string and a Java byte in, a boolean out.
        /// </summary>
        static Delegate? cb_iGateDeviceSetImmediateAlertLevel_IGateDeviceSetImmediateAlertLevel_Ljava_lang_String_B_Z;
#pragma warning disable 0169
        static Delegate GetIGateDeviceSetImmediateAlertLevel_Ljava_lang_String_BHandler()
        {
            if (cb_iGateDeviceSetImmediateAlertLevel_IGateDeviceSetImmediateAlertLevel_Ljava_lang_String_B_Z == null)
                cb_iGateDeviceSetImmediateAlertLevel_IGateDeviceSetImmediateAlertLevel_Ljava_lang_String_B_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLB_Z)n_IGateDeviceSetImmediateAlertLevel_Ljava_lang_String_B);
            return cb_iGateDeviceSetImmediateAlertLevel_IGateDeviceSetImmediateAlertLevel_Ljava_lang_String_B_Z;
        }

        /// <summary>
        /// The JNI byte arrives as sbyte, the signed C# type with the same range as Java byte, -128
        /// to 127.
        /// </summary>
        static bool n_IGateDeviceSetImmediateAlertLevel_Ljava_lang_String_B(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress, sbyte level)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.IGateDeviceSetImmediateAlertLevel(bluetoothAddress, level);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceSetImmediateAlertLevel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte']]"
        [Register("iGateDeviceSetImmediateAlertLevel", "(Ljava/lang/String;B)Z", "GetIGateDeviceSetImmediateAlertLevel_Ljava_lang_String_BHandler")]
        public virtual unsafe bool IGateDeviceSetImmediateAlertLevel(string? bluetoothAddress, sbyte level)
        {
            // Address copied into a temporary Java string and freed in finally; level is a value
            // and needs no cleanup.
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                // level goes to Java unchanged as a signed byte. A caller holding an unsigned
                // value such as 200 must cast it, and Java then receives -56 (200 - 256).
                __args[1] = new JniArgumentValue(level);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("iGateDeviceSetImmediateAlertLevel.(Ljava/lang/String;B)Z", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
            }
        }

        /// <summary>
        /// Cache for iGateDeviceSetLinklossAlertLevel, with the same signature shape as the
        /// immediate-alert setter.
        /// </summary>
        static Delegate? cb_iGateDeviceSetLinklossAlertLevel_IGateDeviceSetLinklossAlertLevel_Ljava_lang_String_B_Z;
#pragma warning disable 0169
        static Delegate GetIGateDeviceSetLinklossAlertLevel_Ljava_lang_String_BHandler()
        {
            if (cb_iGateDeviceSetLinklossAlertLevel_IGateDeviceSetLinklossAlertLevel_Ljava_lang_String_B_Z == null)
                cb_iGateDeviceSetLinklossAlertLevel_IGateDeviceSetLinklossAlertLevel_Ljava_lang_String_B_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLB_Z)n_IGateDeviceSetLinklossAlertLevel_Ljava_lang_String_B);
            return cb_iGateDeviceSetLinklossAlertLevel_IGateDeviceSetLinklossAlertLevel_Ljava_lang_String_B_Z;
        }

        /// <summary>
        /// Converts the address and passes the signed level straight to the override.
        /// </summary>
        static bool n_IGateDeviceSetLinklossAlertLevel_Ljava_lang_String_B(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress, sbyte level)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.IGateDeviceSetLinklossAlertLevel(bluetoothAddress, level);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceSetLinklossAlertLevel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte']]"
        [Register("iGateDeviceSetLinklossAlertLevel", "(Ljava/lang/String;B)Z", "GetIGateDeviceSetLinklossAlertLevel_Ljava_lang_String_BHandler")]
        public virtual unsafe bool IGateDeviceSetLinklossAlertLevel(string? bluetoothAddress, sbyte level)
        {
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                // Same signed byte passing as the immediate-alert setter, so 255 cast to sbyte
                // arrives in Java as -1.
                __args[1] = new JniArgumentValue(level);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("iGateDeviceSetLinklossAlertLevel.(Ljava/lang/String;B)Z", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
            }
        }

        /// <summary>
        /// Cache for iGateDeviceSetPairState, a void method taking an address and a boolean.
        /// </summary>
        static Delegate? cb_iGateDeviceSetPairState_IGateDeviceSetPairState_Ljava_lang_String_Z_V;
#pragma warning disable 0169
        static Delegate GetIGateDeviceSetPairState_Ljava_lang_String_ZHandler()
        {
            if (cb_iGateDeviceSetPairState_IGateDeviceSetPairState_Ljava_lang_String_Z_V == null)
                cb_iGateDeviceSetPairState_IGateDeviceSetPairState_Ljava_lang_String_Z_V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLZ_V)n_IGateDeviceSetPairState_Ljava_lang_String_Z);
            return cb_iGateDeviceSetPairState_IGateDeviceSetPairState_Ljava_lang_String_Z_V;
        }

        /// <summary>
        /// The jboolean arrives already converted to bool. Nothing needs freeing here, because the
        /// only reference is the address and Java owns it.
        /// </summary>
        static void n_IGateDeviceSetPairState_Ljava_lang_String_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress, bool pair)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer)!;
            __this.IGateDeviceSetPairState(bluetoothAddress, pair);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='iGateDeviceSetPairState' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
        [Register("iGateDeviceSetPairState", "(Ljava/lang/String;Z)V", "GetIGateDeviceSetPairState_Ljava_lang_String_ZHandler")]
        public virtual unsafe void IGateDeviceSetPairState(string? bluetoothAddress, bool pair)
        {
            // Only the address is a reference, so it is the only thing freed in finally.
            IntPtr native_bluetoothAddress = JNIEnv.NewString(bluetoothAddress);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_bluetoothAddress);
                // pair is stored directly as a jboolean after the address, in the order of the
                // Java parameters.
                __args[1] = new JniArgumentValue(pair);
                _members.InstanceMethods.InvokeVirtualVoidMethod("iGateDeviceSetPairState.(Ljava/lang/String;Z)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_bluetoothAddress);
            }
        }

        /// <summary>
        /// Cache for the one-argument initialize overload. The (Z)Z part of its name keeps it apart
        /// from the two-argument overload's cache, because JNI tells the overloads apart by
        /// signature.
        /// </summary>
        static Delegate? cb_initialize_Initialize_Z_Z;
#pragma warning disable 0169
        static Delegate GetInitialize_ZHandler()
        {
            if (cb_initialize_Initialize_Z_Z == null)
                cb_initialize_Initialize_Z_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_Z)n_Initialize_Z);
            return cb_initialize_Initialize_Z_Z;
        }

        /// <summary>
        /// Forwards the boolean to the managed Initialize(bool) and returns its result to Java.
        /// </summary>
        static bool n_Initialize_Z(IntPtr jnienv, IntPtr native__this, bool autoConnectAfterInit)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.Initialize(autoConnectAfterInit);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("initialize", "(Z)Z", "GetInitialize_ZHandler")]
        public virtual unsafe bool Initialize(bool autoConnectAfterInit)
        {
            // No reference arguments, so no try/finally is needed; only the boolean goes in the
            // single slot.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(autoConnectAfterInit);
            // The (Z)Z signature selects the one-argument Java overload.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("initialize.(Z)Z", this, __args);
        }

        /// <summary>
        /// Cache for the two-argument initialize overload that also takes a set of strings.
        /// </summary>
        static Delegate? cb_initialize_Initialize_ZLjava_util_Set__Z;
#pragma warning disable 0169
        static Delegate GetInitialize_ZLjava_util_Set_Handler()
        {
            if (cb_initialize_Initialize_ZLjava_util_Set__Z == null)
                cb_initialize_Initialize_ZLjava_util_Set__Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZL_Z)n_Initialize_ZLjava_util_Set_);
            return cb_initialize_Initialize_ZLjava_util_Set__Z;
        }

        /// <summary>
        /// Wraps the Java Set as a managed collection without taking over Java's reference
        /// (DoNotTransfer). It then calls the two-argument override.
        /// </summary>
        static bool n_Initialize_ZLjava_util_Set_(IntPtr jnienv, IntPtr native__this, bool autoConnectAfterInit, IntPtr native_connectedDevices)
        {
            var __this = global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var connectedDevices = Android.Runtime.JavaSet<string>.FromJniHandle(native_connectedDevices, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.Initialize(autoConnectAfterInit, connectedDevices);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='initialize' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.util.Set&lt;java.lang.String&gt;']]"
        [Register("initialize", "(ZLjava/util/Set;)Z", "GetInitialize_ZLjava_util_Set_Handler")]
        public virtual unsafe bool Initialize(bool autoConnectAfterInit, global::System.Collections.Generic.ICollection<string>? connectedDevices)
        {
            // Turns the managed collection into a Java Set local reference that this method owns
            // and frees in finally.
            IntPtr native_connectedDevices = Android.Runtime.JavaSet<string>.ToLocalJniHandle(connectedDevices);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(autoConnectAfterInit);
                __args[1] = new JniArgumentValue(native_connectedDevices);
                // The signature (ZLjava/util/Set;)Z selects this overload, and the arguments must
                // follow its order: the boolean first, then the set.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("initialize.(ZLjava/util/Set;)Z", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_connectedDevices);
                // Keeps the managed collection reachable until the Java call that used its
                // converted form has returned.
                GC.KeepAlive(connectedDevices);
            }
        }

        /// <summary>
        /// Cache for the one-argument startScanning. The two-argument overload has its own field
        /// and handler because JNI tells them apart by signature.
        /// </summary>
        static Delegate? cb_startScanning_StartScanning_Z_V;
#pragma warning disable 0169
        static Delegate GetStartScanning_ZHandler()
        {
            if (cb_startScanning_StartScanning_Z_V == null)
                cb_startScanning_StartScanning_Z_V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_StartScanning_Z);
            return cb_startScanning_StartScanning_Z_V;
        }

        /// <summary>
        /// Forwards Java's call to the managed StartScanning(bool), so an override runs.
        /// </summary>
        static void n_StartScanning_Z(IntPtr jnienv, IntPtr native__this, bool autoConnect)
        {
            global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.StartScanning(autoConnect);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='startScanning' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("startScanning", "(Z)V", "GetStartScanning_ZHandler")]
        public virtual unsafe void StartScanning(bool autoConnect)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(autoConnect);
            // Signature (Z)V selects the one-argument Java overload; nothing is returned.
            _members.InstanceMethods.InvokeVirtualVoidMethod("startScanning.(Z)V", this, __args);
        }

        /// <summary>
        /// Cache for the two-argument startScanning overload.
        /// </summary>
        static Delegate? cb_startScanning_StartScanning_ZZ_V;
#pragma warning disable 0169
        static Delegate GetStartScanning_ZZHandler()
        {
            if (cb_startScanning_StartScanning_ZZ_V == null)
                cb_startScanning_StartScanning_ZZ_V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZZ_V)n_StartScanning_ZZ);
            return cb_startScanning_StartScanning_ZZ_V;
        }

        /// <summary>
        /// Both jbooleans arrive as bool, in the same order as the Java parameters.
        /// </summary>
        static void n_StartScanning_ZZ(IntPtr jnienv, IntPtr native__this, bool autoConnect, bool autoResetBluetoothAdapterWhenError)
        {
            global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.StartScanning(autoConnect, autoResetBluetoothAdapterWhenError);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='startScanning' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
        [Register("startScanning", "(ZZ)V", "GetStartScanning_ZZHandler")]
        public virtual unsafe void StartScanning(bool autoConnect, bool autoResetBluetoothAdapterWhenError)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(autoConnect);
            __args[1] = new JniArgumentValue(autoResetBluetoothAdapterWhenError);
            // Signature (ZZ)V selects the two-argument Java overload; the argument order must
            // match it.
            _members.InstanceMethods.InvokeVirtualVoidMethod("startScanning.(ZZ)V", this, __args);
        }

        /// <summary>
        /// Cache for the stopScanning handler.
        /// </summary>
        static Delegate? cb_stopScanning_StopScanning_V;
#pragma warning disable 0169
        static Delegate GetStopScanningHandler()
        {
            if (cb_stopScanning_StopScanning_V == null)
                cb_stopScanning_StopScanning_V = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_StopScanning);
            return cb_stopScanning_StopScanning_V;
        }

        /// <summary>
        /// Resolves the managed peer and runs the virtual StopScanning, so a subclass override
        /// handles Java's call.
        /// </summary>
        static void n_StopScanning(IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<IGate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.StopScanning();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/class[@name='iGate']/method[@name='stopScanning' and count(parameter)=0]"
        [Register("stopScanning", "()V", "GetStopScanningHandler")]
        public virtual unsafe void StopScanning()
        {
            // No arguments, so null is passed for the argument pointer, matching ()V.
            _members.InstanceMethods.InvokeVirtualVoidMethod("stopScanning.()V", this, null);
        }

        /// <summary>
        /// Shared lookup table for the Java class. It holds the class reference and caches method
        /// IDs keyed by the name.signature strings used above, so each Java method is resolved once
        /// and then reused. Being static, it serves every instance and every n_ handler.
        /// </summary>
        private static readonly Android.Runtime.XAPeerMembers _members = new Android.Runtime.XAPeerMembers("cn/ixlanex/ble/iGate", typeof(IGate));

        /// <summary>
        /// Handle of the Java class reference held by _members; new hides the base class member of
        /// the same name.
        /// </summary>
        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Gives the runtime this class's table instead of the base class's, so the constructors
        /// and calls above resolve against the bound Java class. Hidden from code completion
        /// because only the runtime needs it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// The Java class at which the runtime stops treating a call as going to a managed
        /// subclass; it is paired with ThresholdType.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Managed type matching ThresholdClass. An instance whose GetType() differs is a subclass,
        /// and the runtime uses that difference to choose between virtual and non-virtual Java
        /// calls.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;
    }
}
