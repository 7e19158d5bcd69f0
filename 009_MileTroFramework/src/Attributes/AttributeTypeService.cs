using System.Linq;
using MileTro.Models;


namespace MileTro.Framework.Attributes
{
	//Use to get a list of attribute type
	public class AttributeTypeService : MileTroServiceBase
	{
		private AttributeTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
			var retval = new AttributeTypePagedResults();
			retval.Results = Workflows
				.AttributeTypes.Search(request, asListing, out int resultCount, out int pageSize)
				.Cast<TypeModel>().ToList();
			retval.CurrentCount = retval.Results.Count;
			retval.CurrentPage = request.Paging?.StartIndex ?? 1;
			retval.TotalPages = resultCount;
			retval.TotalCount = pageSize;
			return retval;
		}

		//Use to get a list of attribute types
		public AttributeTypePagedResults Any(GetAttributeTypes request)
		{
			return GetPagedResults(request, false);
		}

		//Use to get a list of attribute types as a listing only (for dropdowns)
		public AttributeTypePagedResults Any(GetAttributeTypesAsListing request)
		{
			return GetPagedResults(request, true);
		}





		//Use to get a specific attribute type
		public TypeModel Any(GetAttributeType request)
		{
			return (TypeModel)Workflows
				.AttributeTypes.Get(request.ID);
		}

		//Use to get a specific attribute type by the custom unique key
		public TypeModel Any(GetAttributeTypeByKey request)
		{
			return (TypeModel)Workflows
				.AttributeTypes.Get(request.Key);
		}

		//Check if a specific attribute type exists and return the id if it does (null if it does not)
		public int? Any(CheckAttributeTypeExistsByKey request)
		{
			return Workflows
				.AttributeTypes.CheckExistsByKey(request.Key);
		}




		//Use to create a new attribute type
		public TypeModel Any(CreateAttributeType request)
		{
			return (TypeModel)Workflows
				.AttributeTypes.Create(request);
		}

		//Use to update a new attribute type
		public TypeModel Any(UpdateAttributeType request)
		{
			return (TypeModel)Workflows
				.AttributeTypes.Update(request);
		}

		//Deactivate a specific attribute type from the system [Soft-Delete]
		public bool Any(DeactivateAttributeType request)
		{
			return Workflows
				.AttributeTypes.Deactivate(request.ID);
		}

		//Deactivate a specific attribute type from the system [Soft-Delete]
		public bool Any(DeactivateAttributeTypeByKey request)
		{
			return Workflows
				.AttributeTypes.Deactivate(request.Key);
		}

		//Reactivate a specific attribute type from the system [Restore from Soft-Delete]
		public bool Any(ReactivateAttributeType request)
		{
			return Workflows
				.AttributeTypes.Reactivate(request.ID);
		}

		//Reactivate a specific attribute type from the system [Restore from Soft-Delete]
		public bool Any(ReactivateAttributeTypeByKey request)
		{
			return Workflows
				.AttributeTypes.Reactivate(request.Key);
		}

		//Removes a specific attribute type from the system [Hard-Delete]
		public bool Any(DeleteAttributeType request)
		{
			return Workflows
				.AttributeTypes.Delete(request.ID);
		}

		//Removed a specific attribute type from the system [Hard-Delete]
		public bool Any(DeleteAttributeTypeByKey request)
		{
			return Workflows
				.AttributeTypes.Delete(request.Key);
		}
	}
}
