/*
 * Callback signatures for Bluetooth discovery, received data and readiness to communicate.
 */
using System.Collections.Generic;

namespace FENLAZO;

public delegate void DevicesFoundDelegate(List<BDeviceModel> devices);

public delegate void DataReceivedDelegate(byte[] data);

public delegate void ReadyToCommunicateDelegate();
