/*
 * Declares Bluetooth scan, device selection and query operations with their events, plus a static
 * holder. Init stores the platform implementation, and reading Bluetooth before Init has been
 * called throws InvalidOperationException.
 */
using System;

namespace FENLAZO;

public interface IBluetooth
{
	private static IBluetooth _bluetooth;

	public static IBluetooth Bluetooth
	{
		get
		{
			if (_bluetooth == null)
			{
				throw new InvalidOperationException();
			}
			return _bluetooth;
		}
	}

	void Scan();

	void StopScanning();

	string ExecuteQuery(byte[] query);

	void SelectDevice(string device);

	void Refresh();

	event DevicesFoundDelegate DeviceFound;

	event DataReceivedDelegate DataReceived;

	event ReadyToCommunicateDelegate ReadyToCommunicate;

	public static void Init(IBluetooth bluetooth)
	{
		_bluetooth = bluetooth;
	}
}
