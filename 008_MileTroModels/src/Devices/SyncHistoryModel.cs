/*
 * Holds one sync history entry: timestamp, date and time strings, meter number and imported record
 * count.
 */
using MileTro.Interfaces.Models.Devices;
using System;

namespace MileTro.Models.Devices
{
	public class SyncHistoryModel : ISyncHistoryModel
	{
		public DateTime FullDate { get; set; }
		/// <summary>
		/// Read-only, recomputed from FullDate on every read.
		/// </summary>
		public long SyncDateUnix { get { return FullDate.ServerLocalToUnixMilliseconds(); } }

		public string Date { get; set; }
		public string Time { get; set; }

		public string MeterNumber { get; set; }
		public int RecordsImported { get; set; }
	}
}
