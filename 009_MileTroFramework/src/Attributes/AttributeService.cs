using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Attributes
{
	/// <summary>
	/// Attributes Service
	/// </summary>
	public class AttributeService : MileTroServiceBase
	{
		private AttributePagedResults GetPagedResults(IAttributeSearchModel request, bool asListing)
		{
			var result = new AttributePagedResults();

			var attributes = Workflows.GeneralAttributes
				.Search(request, asListing, out int totalPages, out int totalResults)
				.Cast<AttributeModel>()
				.ToList();

			result.Results = attributes;
			result.CurrentCount = result.Results.Count;
			result.CurrentPage = request.Paging?.StartIndex ?? 1;
			result.TotalPages = totalPages;
			result.TotalCount = totalResults;
			return result;
		}

		/// <summary>
		/// Get All service, gets a list of all attributes based upon search criteria
		/// </summary>
		/// <param name="request">Search Filter</param>
		/// <returns></returns>
		public AttributePagedResults Any(GetAttributes request)
		{
			return GetPagedResults(request, false);
		}

		/// <summary>
		/// Get All service, gets a list of all attributes based upon search criteria
		/// </summary>
		/// <param name="request">Search Filter</param>
		/// <returns></returns>
		public AttributePagedResults Any(GetAttributesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		/// <summary>
		/// Get All service, gets a list of all attributes based upon search criteria
		/// </summary>
		/// <param name="request">Search Filter</param>
		/// <returns></returns>
		public List<AttributeModel> Any(GetAttributesForConnect request)
		{
			return GetPagedResults(request, true).Results;
		}

		/// <summary>
		/// Gets a specific attribute
		/// </summary>
		/// <param name="request">request</param>
		/// <returns></returns>
		public AttributeModel Any(GetAttribute request)
		{
			return (AttributeModel)Workflows.GeneralAttributes.Get(request.ID);
		}

		/// <summary>
		/// Gets a specific attribute by the key
		/// </summary>
		/// <param name="request">request</param>
		/// <returns></returns>
		public AttributeModel Any(GetAttributeByKey request)
		{
			return (AttributeModel)Workflows.GeneralAttributes.Get(request.Key);
		}

		/// <summary>
		/// If a entity already exists by the string key passed in, this will retur the ID.
		/// </summary>
		/// <param name="request">Key</param>
		/// <returns>ID of the entity if it is found.</returns>
		public int? Any(CheckAttributeExistsByKey request)
		{
			return Workflows.GeneralAttributes.CheckExistsByKey(request.Key);
		}

		/// <summary>
		/// Use to create attribute
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public AttributeModel Any(CreateAttribute request)
		{
			return (AttributeModel)Workflows.GeneralAttributes.Create(request);
		}

		/// <summary>
		/// Use to update attribute
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public AttributeModel Any(UpdateAttribute request)
		{
			return (AttributeModel)Workflows.GeneralAttributes.Update(request);
		}

		/// <summary>
		/// Use to deactive a Attribute from the system
		/// </summary>
		/// <param name="request"></param>
		/// <returns>Boolean indicating if the process was completed</returns>
		public bool Any(DeactivateAttribute request)
		{
			return Workflows.GeneralAttributes.Deactivate(request.ID);
		}

		/// <summary>
		/// Use to deactive a Attribute from the system
		/// </summary>
		/// <param name="request"></param>
		/// <returns>Boolean indicating if the process was completed</returns>
		public bool Any(DeactivateAttributeByKey request)
		{
			return Workflows.GeneralAttributes.Deactivate(request.Key);
		}

		/// <summary>
		/// Use to reactive a Attribute from the system
		/// </summary>
		/// <param name="request"></param>
		/// <returns>Boolean indicating if the process was completed</returns>
		public bool Any(ReactivateAttribute request)
		{
			return Workflows.GeneralAttributes.Reactivate(request.ID);
		}

		/// <summary>
		/// Use to reactive a Attribute from the system
		/// </summary>
		/// <param name="request"></param>
		/// <returns>Boolean indicating if the process was completed</returns>
		public bool Any(ReactivateAttributeByKey request)
		{
			return Workflows.GeneralAttributes.Reactivate(request.Key);
		}

		/// <summary>
		/// Use to delete a Attribute from the system
		/// </summary>
		/// <param name="request"></param>
		/// <returns>Boolean indicating if the process was completed</returns>
		public bool Any(DeleteAttribute request)
		{
			return Workflows.GeneralAttributes.Delete(request.ID);
		}

		/// <summary>
		/// Use to delete a Attribute from the system
		/// </summary>
		/// <param name="request"></param>
		/// <returns>Boolean indicating if the process was completed</returns>
		public bool Any(DeleteAttributeByKey request)
		{
			return Workflows.GeneralAttributes.Delete(request.Key);
		}
	}
}
