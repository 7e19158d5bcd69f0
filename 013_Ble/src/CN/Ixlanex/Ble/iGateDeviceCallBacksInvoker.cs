using Android.Runtime;

namespace CN.Ixlanex.Ble {


	// Metadata.xml XPath interface reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateDeviceCallBacks']"
	[global::Android.Runtime.RegisterAttribute ("cn/ixlanex/ble/iGateDeviceCallBacks", "", "CN.Ixlanex.Ble.IGateDeviceCallBacksInvoker")]
	public partial interface IGateDeviceCallBacks : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateDeviceCallBacks']/method[@name='deviceConnected' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("deviceConnected", "(Landroid/bluetooth/BluetoothDevice;)V", "GetDeviceConnected_Landroid_bluetooth_BluetoothDevice_Handler:CN.Ixlanex.Ble.IGateDeviceCallBacksInvoker, iGateXamarinDroid")]
		void DeviceConnected (global::Android.Bluetooth.BluetoothDevice? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateDeviceCallBacks']/method[@name='deviceDisconnected' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("deviceDisconnected", "(Landroid/bluetooth/BluetoothDevice;)V", "GetDeviceDisconnected_Landroid_bluetooth_BluetoothDevice_Handler:CN.Ixlanex.Ble.IGateDeviceCallBacksInvoker, iGateXamarinDroid")]
		void DeviceDisconnected (global::Android.Bluetooth.BluetoothDevice? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateDeviceCallBacks']/method[@name='deviceLinkLossAlertLevelReport' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='byte']]"
		[Register ("deviceLinkLossAlertLevelReport", "(Landroid/bluetooth/BluetoothDevice;B)V", "GetDeviceLinkLossAlertLevelReport_Landroid_bluetooth_BluetoothDevice_BHandler:CN.Ixlanex.Ble.IGateDeviceCallBacksInvoker, iGateXamarinDroid")]
		void DeviceLinkLossAlertLevelReport (global::Android.Bluetooth.BluetoothDevice? p0, sbyte p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateDeviceCallBacks']/method[@name='deviceReceivedCtr' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='byte[]']]"
		[Register ("deviceReceivedCtr", "(Landroid/bluetooth/BluetoothDevice;[B)V", "GetDeviceReceivedCtr_Landroid_bluetooth_BluetoothDevice_arrayBHandler:CN.Ixlanex.Ble.IGateDeviceCallBacksInvoker, iGateXamarinDroid")]
		void DeviceReceivedCtr (global::Android.Bluetooth.BluetoothDevice? p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateDeviceCallBacks']/method[@name='deviceReceivedData' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='byte[]']]"
		[Register ("deviceReceivedData", "(Landroid/bluetooth/BluetoothDevice;[B)V", "GetDeviceReceivedData_Landroid_bluetooth_BluetoothDevice_arrayBHandler:CN.Ixlanex.Ble.IGateDeviceCallBacksInvoker, iGateXamarinDroid")]
		void DeviceReceivedData (global::Android.Bluetooth.BluetoothDevice? p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateDeviceCallBacks']/method[@name='deviceRssiReport' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int']]"
		[Register ("deviceRssiReport", "(Landroid/bluetooth/BluetoothDevice;I)V", "GetDeviceRssiReport_Landroid_bluetooth_BluetoothDevice_IHandler:CN.Ixlanex.Ble.IGateDeviceCallBacksInvoker, iGateXamarinDroid")]
		void DeviceRssiReport (global::Android.Bluetooth.BluetoothDevice? p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateDeviceCallBacks']/method[@name='deviceServiceBond' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("deviceServiceBond", "(Landroid/bluetooth/BluetoothDevice;)V", "GetDeviceServiceBond_Landroid_bluetooth_BluetoothDevice_Handler:CN.Ixlanex.Ble.IGateDeviceCallBacksInvoker, iGateXamarinDroid")]
		void DeviceServiceBond (global::Android.Bluetooth.BluetoothDevice? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateDeviceCallBacks']/method[@name='deviceServiceBonding' and count(parameter)=1 and parameter[1][@type='android.bluetooth.BluetoothDevice']]"
		[Register ("deviceServiceBonding", "(Landroid/bluetooth/BluetoothDevice;)V", "GetDeviceServiceBonding_Landroid_bluetooth_BluetoothDevice_Handler:CN.Ixlanex.Ble.IGateDeviceCallBacksInvoker, iGateXamarinDroid")]
		void DeviceServiceBonding (global::Android.Bluetooth.BluetoothDevice? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.ixlanex.ble']/interface[@name='iGateDeviceCallBacks']/method[@name='deviceTxPowerReport' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='byte']]"
		[Register ("deviceTxPowerReport", "(Landroid/bluetooth/BluetoothDevice;B)V", "GetDeviceTxPowerReport_Landroid_bluetooth_BluetoothDevice_BHandler:CN.Ixlanex.Ble.IGateDeviceCallBacksInvoker, iGateXamarinDroid")]
		void DeviceTxPowerReport (global::Android.Bluetooth.BluetoothDevice? p0, sbyte p1);
	}
}
