using System.Collections.Generic;
using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Attributes
{
	/// <summary>
	/// Gets all attributes that meet your search criteria
	/// </summary>
	[Authenticate]
	[Route("/Attributes", "POST", Summary = "Use to get attributes")]
	public class GetAttributes : AttributeSearchModel, IReturn<AttributePagedResults>
	{
		//empty
	}

	/// <summary>
	/// Gets all attributes that meet your search criteria returning a listing.
	/// </summary>
	[Authenticate]
	[Route("/Attributes/Listing", "POST", Summary = "Use to get attributes")]
	public class GetAttributesAsListing : AttributeSearchModel, IReturn<AttributePagedResults>
	{
		//empty
	}

	/// <summary>
	/// Gets all attributes that meet your search criteria - FOR USE WITH CONNECT
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Attributes/Connect", "POST", Summary = "Use to get attributes")]
	public class GetAttributesForConnect : AttributeSearchModel, IReturn<List<AttributeModel>>
	{
		//empty
	}

	/// <summary>
	/// Gets one specific Attribute
	/// </summary>
	[Authenticate]
	[Route("/Attribute/{ID}", "GET", Summary = "Use to get attribute")]
	public class GetAttribute : ImplementsID, IReturn<AttributeModel>
	{
		//empty
	}

	/// <summary>
	/// Gets one specific Attribute
	/// </summary>
	[Authenticate]
	[Route("/Attribute/{Key}/Key", "GET", Summary = "Use to get attribute")]
	public class GetAttributeByKey : ImplementsKey, IReturn<AttributeModel>
	{
		//empty
	}

	/// <summary>
	/// Checks if a certain Attribute exists
	/// </summary>
	[Authenticate]
	[Route("/Attribute/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckAttributeExistsByKey : ImplementsKey, IReturn<int?>
	{
		//empty
	}


	/// <summary>
	/// Create a new Attribute
	/// </summary>
	[Authenticate]
	[Route("/Attribute/Create", "POST", Summary = "Use to create attribute")]
	public class CreateAttribute : AttributeModel, IReturn<AttributeModel>
	{
		//empty
	}

	/// <summary>
	/// Updates a Attribute
	/// </summary>
	[Authenticate]
	[Route("/Attribute/{ID}", "POST", Summary = "Use to update attribute")]
	public class UpdateAttribute : AttributeModel, IReturn<AttributeModel>
	{
		//empty
	}

	/// <summary>
	/// Deactivates a Attribute
	/// </summary>
	[Authenticate]
	[Route("/Attribute/{ID}/Deactivate", "POST", Summary = "Deactivates an attribute")]
	public class DeactivateAttribute : ImplementsID, IReturn<bool>
	{
		//empty
	}

	/// <summary>
	/// Deactivates a Attribute
	/// </summary>
	[Authenticate]
	[Route("/Attribute/{Key}/Deactivate/Key", "POST", Summary = "Deactivates an attribute")]
	public class DeactivateAttributeByKey : ImplementsKey, IReturn<bool>
	{
		//empty
	}

	/// <summary>
	/// Reactivates a Attribute
	/// </summary>
	[Authenticate]
	[Route("/Attribute/{ID}/Reactivate", "POST", Summary = "Reactivates an attribute")]
	public class ReactivateAttribute : ImplementsID, IReturn<bool>
	{
		//empty
	}

	/// <summary>
	/// Reactivates a Attribute
	/// </summary>
	[Authenticate]
	[Route("/Attribute/{Key}/Reactivate/Key", "POST", Summary = "Reactivates an attribute")]
	public class ReactivateAttributeByKey : ImplementsKey, IReturn<bool>
	{
		//empty
	}

	/// <summary>
	/// Removes a Attribute
	/// </summary>
	[Authenticate]
	[Route("/Attribute/{ID}/Delete", "POST", Summary = "Deletes an attribute")]
	public class DeleteAttribute : ImplementsID, IReturn<bool>
	{
		//empty
	}

	/// <summary>
	/// Removes a Attribute
	/// </summary>
	[Authenticate]
	[Route("/Attribute/{Key}/Delete/Key", "POST", Summary = "Deletes an attribute")]
	public class DeleteAttributeByKey : ImplementsKey, IReturn<bool>
	{
		//empty
	}
}
