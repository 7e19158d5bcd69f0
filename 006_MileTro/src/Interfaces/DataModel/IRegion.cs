/*
 * Describes a region inside a required country, with a short code and collections of districts,
 * tax regions and inter-region links.
 */
namespace MileTro.Interfaces.DataModel
{
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// Defines Regions that may conform to the user's Country/State/District/Province/State name/format
	/// </summary>
	public interface IRegion
		: INameableBase, IBase
	{
		/// <summary>
		/// Short code for region's state abbreviation/abriv etc
		/// </summary>
		string Code { get; set; }
		/// <summary>
		/// Foreign key to Country table
		/// </summary>
		int CountryID { get; set; }
		[XmlIgnore]
		Country Country { get; set; }


		// Multiple related collections
		[XmlIgnore]
		ICollection<District> Districts { get; set; }
		[XmlIgnore]
		ICollection<TaxRegion> TaxRegions { get; set; }
		/// <summary>
		/// There are two collections of InterRegion. Entity Framework needs a separate inverse for
		/// each relationship between the same two types, so these two must stay mapped to different
		/// keys.
		/// </summary>
		[XmlIgnore]
		ICollection<InterRegion> InterRegionKeys { get; set; }
		[XmlIgnore]
		ICollection<InterRegion> InterRegionRelations { get; set; }
	}
}
