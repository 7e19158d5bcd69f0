/*
 * Joins a required product to a library item and flags whether that image is the primary one.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// This is the a type of Library Item that is joined to the product table.
	/// </summary>
	public interface IProductImage
		: IBase
	{
		bool IsPrimary { get; set; }

		// Single related record
		int ProductID { get; set; }
		[XmlIgnore]
		Product Product { get; set; }
		/// <summary>
		/// Library has no XmlIgnore, so XmlSerializer includes it, unlike Product.
		/// </summary>
		int LibraryID { get; set; }
		Library Library { get; set; }
	}
}
