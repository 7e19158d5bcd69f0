/*
 * Describes a report with a required type, a result payload in ResultsData and the required user
 * who ran it; the user navigation is not written to XML.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// A report to be run after an import
	/// </summary>
	public interface IReport
		: IHaveATypeBase<ReportType>, INameableBase, IBase
	{
		/// <summary>
		/// A mechanism to store html, xml, or JSON localized to the xml header where the report will send responses
		/// </summary>
		string ResultsData { get; set; }

		// Single related record
		int RunByUserID { get; set; }
		[XmlIgnore]
		User RunByUser { get; set; }
	}
}
