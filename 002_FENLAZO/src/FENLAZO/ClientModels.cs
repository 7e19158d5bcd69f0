using MileTro.Models;

namespace FENLAZO;

/// <summary>Body of /User/VerificationCode.</summary>
public class EmailModel<T>
{
	public T Email { get; set; }

	public EmailModel(T email)
	{
		Email = email;
	}
}

/// <summary>Body of /User/ReConsentTerms: the terms accepted again, with the evidence.</summary>
public class ReConsentModel
{
	public string Terms { get; set; } = string.Empty;

	public ConsentEvidenceModel ConsentEvidence { get; set; }
}

/// <summary>Body of /User/Current/Delete.</summary>
public class DeleteUserModel
{
	public ConsentEvidenceModel ConsentEvidence { get; set; }
}

/// <summary>User status IDs (the API takes 0 as Active).</summary>
public enum ContactStatus
{
	Active = 1
}
