/*
 * Registration and profile data that QueryManager.RegisterUser posts to create a user and
 * UpdateUser posts to change one. String fields start empty and Attributes starts as an empty
 * list, while Contact, TermsEvidence and PrivacyEvidence stay null unless the caller sets them.
 */
using System.Collections.Generic;
using MileTro.Models;

namespace FENLAZO;

public class RegistrationModel
{
	public string UserName { get; set; } = string.Empty;

	public string VerificationCode { get; set; } = string.Empty;

	public string Password { get; set; } = string.Empty;

	public bool FromMobile { get; set; }

	public bool CreateCMSUser { get; set; }

	public bool CreateCEFUser { get; set; }

	public bool DNNRoles { get; set; }

	public ContactModel Contact { get; set; }

	public string TypeName { get; set; } = string.Empty;

	public List<AttributeModel> Attributes { get; set; } = new List<AttributeModel>();

	public int StatusID { get; set; }

	public ConsentEvidenceModel TermsEvidence { get; set; }

	public ConsentEvidenceModel PrivacyEvidence { get; set; }
}
