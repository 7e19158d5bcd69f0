/*
 * Joins a required product to a required file, with an access type and a sort order.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// This is the a type of file that is join to the product table.
	/// </summary>
	public interface IProductFile
		: INameableBase, IHaveSeoBase, IBase
	{
		int FileAccessTypeID { get; set; }
		int? SortOrder { get; set; }

		// Single related record
		int ProductID { get; set; }
		[XmlIgnore]
		Product Product { get; set; }
		/// <summary>
		/// Unlike Product, File has no XmlIgnore, so XmlSerializer writes the file together with
		/// this record.
		/// </summary>
		int FileID { get; set; }
		File File { get; set; }
	}
}
