/*
 * Describes a recall notice with a free-text reason, quantity, status and event ID, four nullable
 * lifecycle dates and an optional mail-to address. The recalled products hang off it through
 * RecallNoticeProducts.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// Notice that is sent out to notify all companies involved in a sale of a product or single product in the order they want to recall
	/// </summary>
	public interface IRecallNotice
		: INameableBase, IBase
	{
		string Reason { get; set; }
		/// <summary>
		/// Quantity and Status are strings here; the numeric quantity per product lives on
		/// IRecallNoticeProduct.
		/// </summary>
		string Quantity { get; set; }
		string Effected { get; set; }
		string Status { get; set; }
		string EventID { get; set; }

		DateTime? InitiationDate { get; set; }
		DateTime? ClassificationDate { get; set; }
		DateTime? TerminationDate { get; set; }
		DateTime? ReportDate { get; set; }


		// Single related record
		int? MailToAddressID { get; set; }
		[XmlIgnore]
		Address MailToAddress { get; set; }

		// Multiple related collections
		[XmlIgnore]
		ICollection<RecallNoticeProduct> RecallNoticeProducts { get; set; }
	}
}
