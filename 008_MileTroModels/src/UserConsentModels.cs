/*
 * Records a user's consent to one archived terms entry, with its Unix time, client details,
 * evidence and audit hash, plus a separate holder for the evidence pair alone. The interface Terms
 * property casts to TermsArchiveModel, so assigning any other ITermsArchiveModel implementation
 * throws InvalidCastException, while null passes through unchanged.
 */
using MileTro.Interfaces;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public partial class ConsentEvidenceModel
	{
		/// <summary>
		/// Same evidence pair as UserConsentModel.EvidenceType and EvidenceDetail, but with no base
		/// class or interface, so it carries no ID or link to a consent record.
		/// </summary>
		public string EvidenceType { get; set; }
		public string EvidenceDetail { get; set; }
	}
	
	/// <inheritdoc />
	public partial class UserConsentModel: BaseModel, IUserConsentModel
	{
		/// <inheritdoc />
		ITermsArchiveModel IUserConsentModel.Terms { get { return Terms; } set { Terms = (TermsArchiveModel)value; } }
		
		/// <inheritdoc />
		public TermsArchiveModel Terms { get; set; }

		/// <inheritdoc />
		public int TermsID { get; set; }

		/// <inheritdoc />
		public long UnixTimestamp { get; set; }

		/// <inheritdoc />
		public int UserID { get; set; }

		/// <inheritdoc />
		public string IpAddress { get; set; }

		/// <inheritdoc />
		public string UserAgent { get; set; }

		/// <inheritdoc />
		public string ClientPlatform { get; set; }

		/// <inheritdoc />
		public string ClientVersion { get; set; }

		/// <inheritdoc />
		public string UserType { get; set; }

		/// <inheritdoc />
		public string Status { get; set; }

		/// <inheritdoc />
		public string EvidenceType { get; set; }

		/// <inheritdoc />
		public string EvidenceDetail { get; set; }

		/// <inheritdoc />
		public string TriggerEvent { get; set; }

		/// <inheritdoc />
		public string AuditHash { get; set; }

		/// <inheritdoc />
		public string AuditHashVersion { get; set; }
	}
}
