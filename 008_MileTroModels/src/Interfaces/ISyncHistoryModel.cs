/*
 * One sync record: when it ran, which meter, and how many records it imported.
 */
namespace MileTro.Interfaces.Models.Devices
{
	using System;

	public interface ISyncHistoryModel
	{
		DateTime FullDate { get; set; }
		long SyncDateUnix { get; }
		string Date { get; set; }
		string Time { get; set; }
		string MeterNumber { get; set; }
		int RecordsImported { get; set; }
	}
}
