/*
 * Joins a recall notice to one recalled product with a nullable decimal quantity. Both IDs are
 * required, and neither navigation is serialized to XML.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// Products in a given recall notice
	/// </summary>
	public interface IRecallNoticeProduct
		: IBase
	{
		decimal? Quantity { get; set; }

		// Single related record
		int RecallNoticeID { get; set; }
		[XmlIgnore]
		RecallNotice RecallNotice { get; set; }
		int ProductID { get; set; }
		[XmlIgnore]
		Product Product { get; set; }
	}
}
