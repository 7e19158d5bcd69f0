/*
 * One e-mail waiting to be sent: addresses, subject and body, template, attempts and error flag,
 * with its type and status.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <summary>
	/// Members typed as interfaces are implemented explicitly and cast to the concrete model
	/// classes, so a value assigned through the interface must be the matching class or null.
	/// </summary>
	public class EmailQueueModel : BaseModel, IEmailQueueModel
	{
		public string AddressesTo { get; set; }
		public string AddressesCc { get; set; }
		public string AddressesBcc { get; set; }
		public string AddressFrom { get; set; }
		public string Subject { get; set; }
		public string Body { get; set; }
		public bool IsHtml { get; set; }
		public int Attempts { get; set; }
		public bool HasError { get; set; }
		public int? EmailTemplateID { get; set; }
		public EmailTemplateModel EmailTemplate { get; set; }
		/// <summary>
		/// Assigning through IEmailQueueModel casts to EmailTemplateModel; another
		/// IEmailTemplateModel implementation throws InvalidCastException.
		/// </summary>
		IEmailTemplateModel IEmailQueueModel.EmailTemplate { get { return EmailTemplate; } set { EmailTemplate = (EmailTemplateModel)value; } }
		public int TypeID { get; set; }
		public TypeModel Type { get; set; }
		/// <summary>
		/// Named against IHaveATypeBaseModel&lt;ITypeModel&gt;, the interface that declares Type,
		/// rather than IEmailQueueModel.
		/// </summary>
		ITypeModel IHaveATypeBaseModel<ITypeModel>.Type { get { return Type; } set { Type = (TypeModel)value; } }
		public string TypeKey { get; set; }
		public string TypeName { get; set; }
		public int StatusID { get; set; }
		public StatusModel Status { get; set; }
		IStatusModel IHaveAStatusBaseModel<IStatusModel>.Status { get { return Status; } set { Status = (StatusModel)value; } }
		/// <summary>
		/// StatusKey and StatusName, like TypeKey and TypeName, are stored strings, not read from
		/// the Status or Type model.
		/// </summary>
		public string StatusKey { get; set; }
		public string StatusName { get; set; }
	}
}
