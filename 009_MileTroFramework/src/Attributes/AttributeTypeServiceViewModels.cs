using System.Collections.Generic;
using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Attributes
{
	#region AttributeTypes
	/// <summary>
	/// Gets all attribute types that meet your search criteria
	/// </summary>
	[Route("/Attributes/AttributeTypes/", "GET", Summary = "Use to get a list of attribute types")]
	public class GetAttributeTypes : TypeSearchModel, IReturn<AttributeTypePagedResults>
	{
		//empty
	}

	/// <summary>
	/// Gets all attribute types that meet your search criteria returning a listing.
	/// </summary>
	[Route("/Attributes/AttributeTypes/Listing", "GET", Summary = "Use to get a list of attribute types as a listing only (for dropdowns)")]
	public class GetAttributeTypesAsListing : TypeSearchModel, IReturn<AttributeTypePagedResults>
	{
		//empty
	}

	/// <summary>
	/// Use to get a list of attribute types based upon search criteria - FOR USE WITH CONNECT
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Attributes/AttributeTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetAttributeTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>>
	{
	}

	/// <summary>
	/// Gets one specific attribute type
	/// </summary>
	[Route("/Attributes/AttributeType/{ID}", "GET", Summary = "Use to get a specific attribute type")]
	public class GetAttributeType : ImplementsID, IReturn<TypeModel>
	{
		//empty
	}

	/// <summary>
	/// Gets one specific attribute type by the key
	/// </summary>
	[Route("/Attributes/AttributeType/{Key}/Key", "GET", Summary = "Use to get a specific attribute type by the custom key")]
	public class GetAttributeTypeByKey : ImplementsKey, IReturn<TypeModel>
	{
		//empty
	}

	/// <summary>
	/// Checks if a certain attribute type exists
	/// </summary>
	[Route("/Attributes/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckAttributeTypeExistsByKey : ImplementsKey, IReturn<int?>
	{
		//empty
	}

	/// <summary>
	/// Create a new attribute type
	/// </summary>
	[Authenticate]
	[Route("/Attributes/AttributeType/Create", "POST", Summary = "Use to create a new attribute type")]
	public class CreateAttributeType : TypeModel, IReturn<TypeModel>
	{
		//empty
	}

	/// <summary>
	/// Updates a attribute type
	/// </summary>
	[Authenticate]
	[Route("/Attributes/AttributeType/{ID}", "POST", Summary = "Use to create a new attribute type")]
	public class UpdateAttributeType : TypeModel, IReturn<TypeModel>
	{
		//empty
	}

	/// <summary>
	/// Deactivates a attribute type
	/// </summary>
	[Authenticate]
	[Route("/Attributes/AttributeType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific attribute type from the system [Soft-Delete]")]
	public class DeactivateAttributeType : ImplementsID, IReturn<bool>
	{
		//empty
	}

	/// <summary>
	/// Deactivates a attribute type
	/// </summary>
	[Authenticate]
	[Route("/Attributes/AttributeType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific attribute type from the system [Soft-Delete]")]
	public class DeactivateAttributeTypeByKey : ImplementsKey, IReturn<bool>
	{
		//empty
	}

	/// <summary>
	/// Reactivates a attribute type
	/// </summary>
	[Authenticate]
	[Route("/Attributes/AttributeType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific attribute type from the system [Restore from Soft-Delete]")]
	public class ReactivateAttributeType : ImplementsID, IReturn<bool>
	{
		//empty
	}

	/// <summary>
	/// Reactivates a attribute type
	/// </summary>
	[Authenticate]
	[Route("/Attributes/AttributeType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific attribute type from the system [Restore from Soft-Delete]")]
	public class ReactivateAttributeTypeByKey : ImplementsKey, IReturn<bool>
	{
		//empty
	}

	/// <summary>
	/// Removes a attribute type
	/// </summary>
	[Authenticate]
	[Route("/Attributes/AttributeType/{ID}/Delete", "POST", Summary = "Removes a specific attribute type from the system [Hard-Delete]")]
	public class DeleteAttributeType : ImplementsID, IReturn<bool>
	{
		//empty
	}

	/// <summary>
	/// Removes a attribute type
	/// </summary>
	[Authenticate]
	[Route("/Attributes/AttributeType/{Key}/Delete/Key", "POST", Summary = "Removed a specific attribute type from the system [Hard-Delete]")]
	public class DeleteAttributeTypeByKey : ImplementsKey, IReturn<bool>
	{
		//empty
	}
	#endregion AttributeTypes
}
