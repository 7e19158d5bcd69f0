/*
 * Declares platform hooks for showing an alert and for bonding with a Plugin.BLE device, and
 * StartBond reports back through a bool and string callback.
 */
using Plugin.BLE.Abstractions.Contracts;
using System;

namespace FENLAZO.Ble
{
    public interface IBackgroundTips
    {
        void Alert(string title, string message);
    }

    /// <summary>
    /// Bond 
    /// </summary>
    public interface IBluetoothCentral
    {
        void StartBond(IDevice device, Action<bool, string> callback);

        void CreateBond(IDevice device);

        void RemoveBond(IDevice device);
    }
}
