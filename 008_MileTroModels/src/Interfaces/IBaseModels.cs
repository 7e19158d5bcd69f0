/*
 * The mixin interfaces the model interfaces combine: a type, a status, a contact, a parent,
 * attributes and notes, and the nullable type and status criteria of the searches. Each
 * non-generic form holds the keys and each generic form adds the typed model.
 */
namespace MileTro.Interfaces.Models
{
	using System;
	using System.Collections.Generic;
	using MileTro.Core;
	using MileTro.Core.Enums;

	public partial interface IHaveAContactBaseModel : IBaseModel
	{
		/// <summary>
		/// ContactID is a non-nullable int here, unlike IHaveANullableContactBaseModel; IUserModel
		/// takes this form.
		/// </summary>
		int ContactID { get; set; }
		IContactModel Contact { get; set; }
	}
	public partial interface IHaveAContactWithSameIDBaseModel : IBaseModel
	{
		/// <summary>
		/// Declares no ContactID of its own; IEmployeeModel takes this form.
		/// </summary>
		IContactModel Contact { get; set; }
	}
	public partial interface IHaveANullableContactBaseModel : IBaseModel
	{
		/// <summary>
		/// ContactID is int?, so the contact can be absent; IAccountModel and IVendorModel take
		/// this form.
		/// </summary>
		int? ContactID { get; set; }
		IContactModel Contact { get; set; }
	}
	public partial interface IHaveANullableStatusBaseSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// Each of ID, key, name and display name comes as a plain value, an Excluded value and an
		/// Excluded array; the ID forms are int? and int?[], so a search model can leave them null.
		/// </summary>
		int? StatusID { get; set; }
		int? ExcludedStatusID { get; set; }
		int?[] ExcludedStatusIDs { get; set; }
		string StatusKey { get; set; }
		string ExcludedStatusKey { get; set; }
		string[] ExcludedStatusKeys { get; set; }
		string StatusName { get; set; }
		string ExcludedStatusName { get; set; }
		string[] ExcludedStatusNames { get; set; }
		string StatusDisplayName { get; set; }
		string ExcludedStatusDisplayName { get; set; }
		string[] ExcludedStatusDisplayNames { get; set; }
	}
	public partial interface IHaveANullableTypeBaseModel : IBaseModel
	{
		/// <summary>
		/// The nullable form, taken by IContactModel, IDeviceModel, ILibraryModel,
		/// IProductAssociationModel, IProductModel, ISalesCollectionBaseModel and IShipmentModel.
		/// </summary>
		int? TypeID { get; set; }
		string TypeKey { get; set; }
		string TypeName { get; set; }
	}
	public partial interface IHaveANullableTypeBaseModel<TTypeModel> : IHaveANullableTypeBaseModel
	{
		/// <summary>
		/// TTypeModel has no constraint, so the typed member can be any model interface.
		/// </summary>
		TTypeModel Type { get; set; }
	}
	public partial interface IHaveANullableTypeBaseSearchModel : IBaseSearchModel
	{
		/// <summary>
		/// The same twelve members as the status search form, for the type.
		/// </summary>
		int? TypeID { get; set; }
		int? ExcludedTypeID { get; set; }
		int?[] ExcludedTypeIDs { get; set; }
		string TypeKey { get; set; }
		string ExcludedTypeKey { get; set; }
		string[] ExcludedTypeKeys { get; set; }
		string TypeName { get; set; }
		string ExcludedTypeName { get; set; }
		string[] ExcludedTypeNames { get; set; }
		string TypeDisplayName { get; set; }
		string ExcludedTypeDisplayName { get; set; }
		string[] ExcludedTypeDisplayNames { get; set; }
	}
	public partial interface IHaveAParentBaseModel<TThisModel> : IBaseModel
	{
		/// <summary>
		/// In every use here TThisModel is the model's own interface, which is the form
		/// IAssociateChildrenWorkflow requires; HasChildren is a separate settable bool, not
		/// computed from Children.
		/// </summary>
		int? ParentID { get; set; }
		TThisModel Parent { get; set; }
		List<TThisModel> Children { get; set; }
		bool HasChildren { get; set; }
	}
	public partial interface IHaveAStatusBaseModel : IBaseModel
	{
		/// <summary>
		/// StatusID is non-nullable here; ISalesCollectionBaseModel, ISalesItemBaseModel,
		/// IShipmentModel and IPaymentModel declare their own int? StatusID instead of extending
		/// this.
		/// </summary>
		int StatusID { get; set; }
		string StatusKey { get; set; }
		string StatusName { get; set; }
	}
	public partial interface IHaveAStatusBaseModel<TStatusModel> : IHaveAStatusBaseModel
	{
		TStatusModel Status { get; set; }
	}
	public partial interface IHaveATypeBaseModel : IBaseModel
	{
		/// <summary>
		/// The non-nullable form, taken by IAccountModel, IAttributeModel, ICategoryModel,
		/// IDeviceReadingModel, IEmailQueueModel, ISettingModel and IUserModel.
		/// </summary>
		int TypeID { get; set; }
		string TypeKey { get; set; }
		string TypeName { get; set; }
	}
	public partial interface IHaveATypeBaseModel<TTypeModel> : IHaveATypeBaseModel
	{
		TTypeModel Type { get; set; }
	}
	public partial interface IHaveAttributesBaseModel : IBaseModel
	{
		/// <summary>
		/// This list is what both attribute association bases require of the master model.
		/// </summary>
		List<IAttributeModel> Attributes { get; set; }
	}
	public partial interface IHaveJsonAttributesBaseModel : IBaseModel
	{
		string JsonAttributes { get; set; }
		SerializableAttributesDictionary SerializableAttributes { get; set; }
	}
	public partial interface IHaveNotesBaseModel : IBaseModel
	{
		/// <summary>
		/// This list is what IAssociateNotesWorkflow requires of the master model.
		/// </summary>
		List<INoteModel> Notes { get; set; }
	}
}
