/*
 * Keeps one helper for the app, subscribed to the adapter's DeviceDiscovered from the time it is
 * created. Rescan restarts a scan filtered by both meter service IDs, and each discovered device
 * is added to Devices once by Id. A bonded device found while a user is logged in is synced in the
 * background. SyncAsync lets one meter be read at a time. It connects, reads the meter's ID, name,
 * config and readings through MeterData, asks CanSyncDevice, uploads with SyncDevice, stores the
 * DeviceID and raises AutoTransmissionSuccessed. It returns localized error text, or null on
 * success.
 */
using FENLAZO.I18N;
using MileTro.Models;
using MileTro.Models.Devices;
using MobileShared;
using Plugin.BLE;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static FENLAZO.Ble.GlucoseMeter;

namespace FENLAZO.Ble
{
    /// <summary>
    /// Finds the meters (scan for the meter service), pairs new ones, and reads a meter and uploads
    /// its readings: /Device/CanSync, then /Device/Sync. A paired meter found by a scan is read at
    /// once (auto-transmission), and AutoTransmissionSuccessed tells the pages to refresh.
    /// </summary>
    public class BluetoothHelper
    {
        private static readonly ILogger logger = ILogger.Create(nameof(BluetoothHelper));

        public static BluetoothHelper Instance { get; } = new BluetoothHelper();

        /// <summary>
        /// One slot, so a second SyncAsync, for example an auto-transmission during a manual sync,
        /// waits until the first has released it.
        /// </summary>
        private readonly SemaphoreSlim _syncLock = new(1, 1);
        /// <summary>
        /// Set by Start; StartIfNot uses it so that only its first call scans.
        /// </summary>
        private bool _started;

        public bool IsBackground { get; set; }

        public event BleAutoTransmissionSuccessedDelegate AutoTransmissionSuccessed;

        public IBackgroundTips BackgroundTips { get; set; }

        public IBluetoothCentral BluetoothCentral { get; set; }

        private IBleSettings _bleSetting;
        public IBleSettings BleSetting
        {
            // A BleSettings is created on first use when none has been assigned.
            get => _bleSetting ??= new BleSettings();
            set => _bleSetting = value;
        }

        /// <summary>The meters the last scans found.</summary>
        public ObservableCollection<IDevice> Devices { get; } = new ObservableCollection<IDevice>();

        private IAdapter Adapter => CrossBluetoothLE.Current.Adapter;

        private BluetoothHelper()
        {
            // The constructor is private and runs once, when Instance is first touched, so the
            // handler is attached only once.
            Adapter.DeviceDiscovered += OnDeviceDiscovered;
        }

        public void Start()
        {
            _started = true;
            Rescan();
        }

        public void StartIfNot()
        {
            if (!_started) Start();
        }

        /// <summary>
        /// A running scan is stopped first, so each call begins a new scan; failures are only
        /// logged, since callers cannot await an async void.
        /// </summary>
        public async void Rescan()
        {
            try
            {
                if (Adapter.IsScanning) await Adapter.StopScanningForDevicesAsync();
                await Adapter.StartScanningForDevicesAsync(new[] { ServiceId, ServiceId1 });
            }
            catch (Exception e)
            {
                logger.Warn("Scan failed: " + e.Message);
            }
        }

        private void OnDeviceDiscovered(object sender, DeviceEventArgs e)
        {
            var device = e.Device;
            // Devices is only added to, so it lists every meter found since start, each Id once,
            // even if it is out of range now.
            if (!Devices.Any(d => d.Id == device.Id)) Devices.Add(device);
            logger.Info($"Found {device.Name?.Trim()} {device.Id}");
            // Auto-transmission runs only for a meter with stored bond settings and a logged-in
            // user; its task is discarded, and its outcome is reported through
            // AutoTransmissionAsync.
            if (BleSetting.IsBonded(device.Id) && UserManager.GetInstance().IsLoggedIn)
            {
                _ = AutoTransmissionAsync(device);
            }
        }

        private async Task AutoTransmissionAsync(IDevice device)
        {
            string error = await SyncAsync(device);
            if (error == null)
            {
                // Alerts appear only in the background; in the foreground a success is signalled
                // only by the AutoTransmissionSuccessed event raised inside SyncAsync.
                if (IsBackground) BackgroundTips?.Alert(AppResources.appName, AppResources.syncSuccessfullyTipMsg);
            }
            else if (IsBackground)
            {
                BackgroundTips?.Alert(AppResources.appName, error);
            }
        }

        /// <summary>Pairs a new meter; the PIN (the name's last 6 characters) is kept for later bonds.</summary>
        public Task<bool> PairAsync(IDevice device)
        {
            if (BluetoothCentral == null)
            {
                // No system pairing here: the meter is taken as paired.
                BleSetting.SetPin(device.Id, (device.Name?.Trim() ?? device.Id.ToString())[^6..]);
                return Task.FromResult(true);
            }
            // The task completes when StartBond calls back, and the PIN is stored only if bonding
            // succeeded.
            var result = new TaskCompletionSource<bool>();
            BluetoothCentral.StartBond(device, (ok, pin) =>
            {
                if (ok) BleSetting.SetPin(device.Id, pin);
                // TrySetResult keeps a repeated callback from throwing.
                result.TrySetResult(ok);
            });
            return result.Task;
        }

        public void OnAutoPairResult(bool success, IDevice device)
        {
            logger.Info($"Auto pair {device.Name?.Trim()}: {success}");
            // A failed automatic pairing clears the stored PIN.
            if (!success) BleSetting.SetPin(device.Id, null);
        }

        /// <summary>
        /// Reads the meter's ID, settings and readings, and uploads them; returns the error text, or null.
        /// </summary>
        public async Task<string> SyncAsync(IDevice device)
        {
            // Released in finally, so every return and exception below frees the slot.
            await _syncLock.WaitAsync();
            try
            {
                // The using declarations dispose MeterData first and then the connection, which
                // disconnects, when the method leaves this block.
                using var connection = new BleConnection(device);
                await connection.ConnectAsync();
                using var meter = new MeterData(connection);
                string meterId = await meter.ReadMeterID();
                string meterName = await meter.ReadMeterName();
                var config = await meter.ReadConfig();
                // A null config counts as the non-US version.
                var readings = await meter.ReadReading(config?.IsUSVersion ?? false);
                logger.Info($"Meter {meterId} ({meterName}): {readings.Count} readings");

                var query = QueryManager.GetInstance();
                var status = await query.CanSyncDevice(meterId);
                // No answer gives the general syncing error, and an Error status gives the
                // ID-mismatch text; nothing is uploaded in either case.
                if (status == null || status.DeviceSyncStatus == DeviceSyncStatus.Error)
                {
                    return status == null ? AppResources.syncingError : AppResources.syncDeviceIdNotMatchError;
                }
                // The readings go up under the UserID that CanSyncDevice returned.
                var synced = await query.SyncDevice(new DeviceModel
                {
                    Active = true,
                    CustomKey = meterId,
                    Name = meterName,
                    TypeName = "GlucoseMeter",
                    UserID = status.UserID,
                    DeviceReadings = readings,
                });
                if (synced == null)
                {
                    return AppResources.syncingError;
                }
                // DeviceID changes only after a successful upload, and the event is raised while
                // the sync slot is still held.
                UserManager.GetInstance().DeviceID = meterId;
                AutoTransmissionSuccessed?.Invoke();
                return null;
            }
            catch (TimeoutException e)
            {
                logger.Warn("Meter timeout: " + e.Message);
                return AppResources.syncDataTransmissionError;
            }
            catch (Exception e)
            {
                logger.Warn("Sync failed: " + e.Message);
                return AppResources.syncRetrieveDataError;
            }
            finally
            {
                _syncLock.Release();
            }
        }
    }
}
