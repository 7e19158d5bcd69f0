using Android.Runtime;

namespace CN.Ixlanex.Ble {


	// Metadata.xml XPath interface reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']"
	[global::Android.Runtime.RegisterAttribute ("cn/ixlanex/ble/iGateCallBacks", "", "CN.Ixlanex.Ble.IGateCallBacksInvoker")]
	public partial interface IGateCallBacks : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceConnected' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("iGateDeviceConnected", "(Ljava/lang/String;)V", "GetIGateDeviceConnected_Ljava_lang_String_Handler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateXamarinDroid")]
		void IGateDeviceConnected (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceDisConnected' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("iGateDeviceDisConnected", "(Ljava/lang/String;)V", "GetIGateDeviceDisConnected_Ljava_lang_String_Handler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateXamarinDroid")]
		void IGateDeviceDisConnected (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceFound' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("iGateDeviceFound", "(Ljava/lang/String;I[B)V", "GetIGateDeviceFound_Ljava_lang_String_IarrayBHandler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateXamarinDroid")]
		void IGateDeviceFound (string p0, int p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceLinkLossAlertLevelReport' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte']]"
		[Register ("iGateDeviceLinkLossAlertLevelReport", "(Ljava/lang/String;B)V", "GetIGateDeviceLinkLossAlertLevelReport_Ljava_lang_String_BHandler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateXamarinDroid")]
		void IGateDeviceLinkLossAlertLevelReport (string p0, sbyte p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceReceivedCtr' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='byte[]']]"
		[Register ("iGateDeviceReceivedCtr", "(Landroid/bluetooth/BluetoothDevice;[B)V", "GetIGateDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayBHandler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateXamarinDroid")]
		void IGateDeviceReceivedCtr (global::Android.Bluetooth.BluetoothDevice? p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceReceivedData' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[Register ("iGateDeviceReceivedData", "(Ljava/lang/String;[B)V", "GetIGateDeviceReceivedData_Ljava_lang_String_arrayBHandler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateXamarinDroid")]
		void IGateDeviceReceivedData (string p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceServiceBonded' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("iGateDeviceServiceBonded", "(Ljava/lang/String;)V", "GetIGateDeviceServiceBonded_Ljava_lang_String_Handler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateXamarinDroid")]
		void IGateDeviceServiceBonded (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceServiceBonding' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("iGateDeviceServiceBonding", "(Ljava/lang/String;)V", "GetIGateDeviceServiceBonding_Ljava_lang_String_Handler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateXamarinDroid")]
		void IGateDeviceServiceBonding (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceTxPowerReport' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte']]"
		[Register ("iGateDeviceTxPowerReport", "(Ljava/lang/String;B)V", "GetIGateDeviceTxPowerReport_Ljava_lang_String_BHandler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateXamarinDroid")]
		void IGateDeviceTxPowerReport (string p0, sbyte p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateDeviceUpdateRssi' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("iGateDeviceUpdateRssi", "(Ljava/lang/String;I)V", "GetIGateDeviceUpdateRssi_Ljava_lang_String_IHandler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateXamarinDroid")]
		void IGateDeviceUpdateRssi (string p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateCallBacks']/method[@name='iGateHostDidUpdateState' and count(parameter)=1 and parameter[1][@type='iGateCallBacks.iGateHostState']]"
		[Register ("iGateHostDidUpdateState", "(Lcn/ixlanex/ble/iGateCallBacks$iGateHostState;)V", "GetIGateHostDidUpdateState_Lcn_ixlanex_ble_iGateCallBacks_iGateHostState_Handler:CN.Ixlanex.Ble.IGateCallBacksInvoker, iGateXamarinDroid")]
		void IGateHostDidUpdateState (global::CN.Ixlanex.Ble.GateCallBacksIGateHostState p0);
	}
}
