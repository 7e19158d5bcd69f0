/*
 * Describes a report type that keeps its template as raw bytes.
 */
namespace MileTro.Interfaces.DataModel
{
	using System.Xml.Serialization;

	/// <summary>
	/// The type of a report, holding its template
	/// </summary>
	public interface IReportType
		: ITypableBase, INameableBase, IBase
	{
		byte[] Template { get; set; }
	}
}
