/*
 * Serializes request/response exchanges over a BleConnection so that only one caller at a time
 * writes a command and then awaits the first incoming notification whose header matches one of the
 * expected headers, or a timeout. The mutex guards the shared fields _currentTcs, _requireHeaders
 * and _timeoutCts, which SendAndWaitAsync sets and the DataReceived handler reads.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace FENLAZO.Ble
{
    public class BleRequestor : IDisposable
    {
        private readonly BleConnection _ble;
        /// <summary>
        /// Allows one outstanding request, because OnDataReceived can only complete a single
        /// current completion source.
        /// </summary>
        private readonly SemaphoreSlim _mutex = new(1, 1);
        private TaskCompletionSource<byte[]> _currentTcs;
        private CancellationTokenSource _timeoutCts;
        private byte[][] _requireHeaders;

        public BleRequestor(BleConnection ble)
        {
            _ble = ble;
            ble.DataReceived += OnDataReceived;
        }

        public Task<byte[]> SendAndWaitAsync(byte[] request, TimeSpan timeout, string header)
        {
            return SendAndWaitAsync(request, timeout, [header]);
        }

        public async Task<byte[]> SendAndWaitAsync(byte[] request, TimeSpan timeout, string[] headers)
        {
            await _mutex.WaitAsync();

            try
            {
                _requireHeaders = headers.Select(x => Encoding.UTF8.GetBytes(x)).ToArray();
                _timeoutCts?.Dispose();
                // RunContinuationsAsynchronously keeps the awaiting caller's continuation off the
                // thread that raises DataReceived.
                _currentTcs = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);
                _timeoutCts = new CancellationTokenSource(timeout);

                // Whichever comes first, the response or the timeout, completes the task, and the
                // Try call makes the later one a no-op.
                _timeoutCts.Token.Register(() => {
                    _currentTcs.TrySetException(new TimeoutException("Meter response timeout"));
                });

                // The write comes after the headers and completion source are set, so a fast reply
                // is not missed.
                _ble.WriteData(request);
                return await _currentTcs.Task;
            }
            finally
            {
                // Runs on success, timeout or a throwing write, so the next queued caller always
                // gets the mutex.
                Cleanup();
                _mutex.Release();
            }
        }

        private void OnDataReceived(byte[] data)
        {
            if (_requireHeaders == null) return;
            if (!GlucoseMeter.IsMatch(data, _requireHeaders)) return;
            // Between requests _currentTcs is null after Cleanup, so stray notifications are
            // dropped.
            _currentTcs?.TrySetResult(data);
        }

        private void Cleanup()
        {
            _timeoutCts?.Dispose();
            _timeoutCts = null;
            _currentTcs = null;
        }

        public void Dispose()
        {
            _ble.DataReceived -= OnDataReceived;
            _mutex.Dispose();
            Cleanup();
            GC.SuppressFinalize(this);
        }
    }
}
