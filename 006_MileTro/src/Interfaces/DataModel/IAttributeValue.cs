namespace MileTro.Interfaces.DataModel
{
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IAttributeValue : IHaveAParentBase<AttributeValue>, IBase
	{
		string Value { get; set; }
		int AttributeID { get; set; }
		GeneralAttribute Attribute { get; set; }
	}
}
