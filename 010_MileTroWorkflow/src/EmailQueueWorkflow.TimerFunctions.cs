/*
 * Runs queued-email batches on a repeating timer kept in a static property, so all workflow
 * instances share one timer and each setup replaces it. Every tick hands ProcessAnEmailBatch to
 * the thread pool; stop, start and dispose act on whichever timer is current.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using static System.Diagnostics.Contracts.Contract;

namespace MileTro.Workflow
{
	public partial class EmailQueueWorkflow
	{
		private static Timer EmailBatchTimer { get; set; }

		public bool StopEmailBatchTimer()
		{
			EmailBatchTimer?.Stop();
			return true;
		}

		private void DisposeEmailBatchTimer()
		{
			StopEmailBatchTimer();
			EmailBatchTimer?.Close();
			EmailBatchTimer?.Dispose();
			EmailBatchTimer = null;
		}

		public bool SetupEmailBatchTimer(int milliseconds, int batchSize)
		{
			// preconditions
			Requires<ArgumentOutOfRangeException>(batchSize > 0 && batchSize <= 10000);

			if (EmailBatchTimer != null)
				DisposeEmailBatchTimer();

			EmailBatchTimer = new Timer(milliseconds);

			// The batch size is captured here, so changing it needs another setup call.
			EmailBatchTimer.Elapsed += async (sender, e) => await HandleTimer(batchSize);

			EmailBatchTimer.AutoReset = true;
			EmailBatchTimer.Enabled = true;

			return true;
		}

		public bool StartEmailBatchTimer()
		{
			bool ret;

			// Returns false before any setup or after disposal, which nulls the timer.
			if (EmailBatchTimer == null)
			{
				ret = false;
			}
			else
			{
				EmailBatchTimer.Start();
				ret = true;
			}

			return ret;
		}

		private Task HandleTimer(int batchSize)
		{
			return Task.Run(() => ProcessAnEmailBatch(batchSize));
		}
	}
}
