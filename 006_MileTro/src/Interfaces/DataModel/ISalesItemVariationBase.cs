/*
 * Records a product chosen as a variation of a line item. The non-generic interface keeps MasterID
 * and ProductID, and the generic one adds a typed Master.
 */
namespace MileTro.Interfaces.DataModel
{
	using System.Xml.Serialization;
	using MileTro.DataModel;

	/// <summary>
	/// Product variations and their modifiers chosen base interface
	/// </summary>
	public interface ISalesItemVariationBase
		: IBase
	{
		int MasterID { get; set; }
		int ProductID { get; set; }
		[XmlIgnore]
		Product Product { get; set; }
	}

	/// <summary>
	/// Product variations and their modifiers chosen base interface
	/// </summary>
	public interface ISalesItemVariationBase<TMaster>
		: ISalesItemVariationBase, IBase
	{
		TMaster Master { get; set; }
	}
}
