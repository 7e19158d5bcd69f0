/*
 * A user of the store: user name and subscriber flags, the account and contact it belongs to
 * (each by ID, key or model, plus copies of the contact's name and e-mail), its type and status,
 * and its attributes, notes, devices and groups.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <summary>
	/// Among the IDs, only ContactID, TypeID and StatusID are non-nullable, so an unset user reads
	/// 0 for each rather than null. AccountID may be null.
	/// </summary>
	public class UserModel : BaseModel, IUserModel
	{
		public string UserName { get; set; }
		public bool IsEmailSubscriber { get; set; }
		public bool IsCatalogSubscriber { get; set; }
		public bool IsSuperAdmin { get; set; }
		public bool IsDeleted { get; set; }

		public int? AccountID { get; set; }
		public string AccountKey { get; set; }
		public AccountModel Account { get; set; }
		IAccountModel IUserModel.Account { get { return Account; } set { Account = (AccountModel)value; } }
		public int ContactID { get; set; }
		public ContactModel Contact { get; set; }
		/// <summary>
		/// Implements the non-nullable contact interface, in line with the required ContactID.
		/// </summary>
		IContactModel IHaveAContactBaseModel.Contact { get { return Contact; } set { Contact = (ContactModel)value; } }
		/// <summary>
		/// Held as a model only; no address ID sits beside it.
		/// </summary>
		public AddressModel BillingAddress { get; set; }
		IAddressModel IUserModel.BillingAddress { get { return BillingAddress; } set { BillingAddress = (AddressModel)value; } }
		/// <summary>
		/// Copies of the contact's e-mail and name; they are not refreshed when Contact changes.
		/// </summary>
		public string ContactEmail { get; set; }
		public string ContactFirstName { get; set; }
		public string ContactLastName { get; set; }

		public int TypeID { get; set; }
		public UserTypeModel Type { get; set; }
		/// <summary>
		/// Type uses UserTypeModel, not the TypeModel the sales models use. The setter throws
		/// InvalidCastException for any other IUserTypeModel class.
		/// </summary>
		IUserTypeModel IHaveATypeBaseModel<IUserTypeModel>.Type { get { return Type; } set { Type = (UserTypeModel)value; } }
		public string TypeKey { get; set; }
		public string TypeName { get; set; }
		public int StatusID { get; set; }
		public StatusModel Status { get; set; }
		IStatusModel IHaveAStatusBaseModel<IStatusModel>.Status { get { return Status; } set { Status = (StatusModel)value; } }
		public string StatusKey { get; set; }
		public string StatusName { get; set; }
		public List<AttributeModel> Attributes { get; set; }
		/// <summary>
		/// Each list's interface getter returns a new list on every call, so adding to it leaves
		/// the stored list unchanged. Each setter casts every element to the concrete model and
		/// throws on any other class, while null stays null.
		/// </summary>
		List<IAttributeModel> IHaveAttributesBaseModel.Attributes { get { return Attributes?.ToList<IAttributeModel>(); } set { Attributes = value?.Cast<AttributeModel>().ToList(); } }
		public List<NoteModel> Notes { get; set; }
		List<INoteModel> IHaveNotesBaseModel.Notes { get { return Notes?.ToList<INoteModel>(); } set { Notes = value?.Cast<NoteModel>().ToList(); } }
		public List<DeviceModel> Devices { get; set; }
		List<IDeviceModel> IUserModel.Devices { get { return Devices?.ToList<IDeviceModel>(); } set { Devices = value?.Cast<DeviceModel>().ToList(); } }
		public List<GroupModel> Groups { get; set; }
		List<IGroupModel> IUserModel.Groups { get { return Groups?.ToList<IGroupModel>(); } set { Groups = value?.Cast<GroupModel>().ToList(); } }
	}
}
