/*
 * Declares the sales discount requests and a service that forwards them to Workflows.Discounts.
 * Reads take an ID from the route or search filters from the form. Create and update requests
 * inherit DiscountModel, so the whole body binds to discount fields, and their handlers copy those
 * fields into a new model before calling the workflow. Enable and disable return nothing and send
 * a model that carries only the ID.
 */
using System;
using System.Collections.Generic;
using ServiceStack;

namespace MileTro.Framework.Discounts
{
	#region Get

	[Route("/Discount/{ID}", "GET", Summary = "Use to get a specific sales discount")]
	public class GetDiscount : ImplementsID, IReturn<Models.DiscountModel>
	{
	}

    /// <summary>
    /// Handled by the same GetDiscount lookup as GetDiscount, so both routes return the same data
    /// for one ID.
    /// </summary>
    [Route("/Discount/Definition/{ID}", "GET", Summary = "Use to get a specific sales discount definition")]
	public class GetDiscountDefinition : ImplementsID, IReturn<Models.DiscountModel>
    {
    }

	[Route("/Discount/", "GET", Summary = "Use to get multiple sales discounts")]
	public class GetDiscounts : IReturn<List<Models.DiscountModel>>
	{
		/// <summary>
		/// Non-nullable, so an omitted value binds as 0, and the same holds for SourceId.
		/// </summary>
		[ApiMember(Name = "SourceType", Description = "SourceType", ParameterType = "form", DataType = "int", IsRequired = false)]
		public int SourceType { get; set; }

		[ApiMember(Name = "SourceId", Description = "SourceId", ParameterType = "form", DataType = "int", IsRequired = false)]
		public int SourceId { get; set; }

		[ApiMember(Name = "DiscountCodes", Description = "DiscountCodes", ParameterType = "form", DataType = "string", IsRequired = false)]
		public List<string> DiscountCodes { get; set; }
	}

	[Route("/Discount/Definitions", "GET", Summary = "Use to get multiple sales discounts definitions")]
	public class GetDiscountDefinitions : IReturn<List<Models.DiscountModel>>
	{
		[ApiMember(Name = "SearchTerm", Description = "SearchTerm", ParameterType = "form", DataType = "string", IsRequired = false)]
		public string SearchTerm { get;set; }

		/// <summary>
		/// Nullable, so an omitted filter reaches Search as null rather than false.
		/// </summary>
		[ApiMember(Name = "Active", Description = "Active", ParameterType = "form", DataType = "bool", IsRequired = false)]
		public bool? Active { get; set; }
	}

	#endregion

	#region Create/Update

	[Route("/Discount/Create", "POST", Summary = "Use to create a specific sales discount")]
	public class CreateDiscount : Models.DiscountModel, IReturn<Models.DiscountModel>
	{
	}

	/// <summary>
	/// The route's ID binds onto the inherited ID property, which the update handler copies into
	/// the model it sends.
	/// </summary>
	[Route("/Discount/{ID}/", "POST", Summary = "Use to update a specific sales discount")]
	public class UpdateDiscount : Models.DiscountModel, IReturn<Models.DiscountModel>
	{
	}

	#endregion

	#region Enable/Disable

	[Route("/Discount/{ID}/Enable", "POST", Summary = "Use to Enable a specific sales discount")]
	public class EnableDiscount : ImplementsID, IReturnVoid
	{
	}

	[Route("/Discount/{ID}/Disable", "POST", Summary = "Use to Disable a specific sales discount")]
	public class DisableDiscount : ImplementsID, IReturnVoid
	{
	}

	#endregion

	public class DiscountService : MileTroServiceBase
	{
		public Interfaces.Models.IDiscountModel Any(GetDiscount request)
		{
			return Workflows.Discounts.GetDiscount(request.ID);
		}

		public Interfaces.Models.IDiscountModel Any(GetDiscountDefinition request)
		{
			return Workflows.Discounts.GetDiscount(request.ID);
		}

		public List<Interfaces.Models.IDiscountModel> Any(GetDiscountDefinitions request)
		{
			return Workflows.Discounts.Search(request.SearchTerm, request.Active);
		}

		public void Any(DisableDiscount request)
		{
			// Only ID is set, and every other field of the model keeps its default.
			Workflows.Discounts.Disable(new Models.DiscountModel { ID = request.ID });
		}

		public void Any(EnableDiscount request)
		{
			Workflows.Discounts.Enable(new Models.DiscountModel { ID = request.ID });
		}

		public Interfaces.Models.IDiscountModel Any(CreateDiscount request)
		{
			// ID is not copied, so a created discount never takes an ID sent by the client.
			var discount = new Models.DiscountModel
			{
				DiscountTypeID = request.DiscountTypeID,
				Name = request.Name,
				Description = request.Description,
				ValueType = request.ValueType,
				Value = request.Value,
				RoundingOperation = request.RoundingOperation,
				RoundingType = request.RoundingType,
				StartDate = request.StartDate,
				EndDate = request.EndDate,
				UsageLimit = request.UsageLimit,
				UsageLimitByUser = request.UsageLimitByUser,
				Priority = request.Priority,
				CanCombine = request.CanCombine,
				Enable = request.Enable,
				Codes = request.Codes,
				Products = request.Products,
				ProductTypes = request.ProductTypes,
				Categories = request.Categories
			};
			// Create's return value is used as the ID for a fresh GetDiscount, so the response
			// reflects the stored record rather than the request.
			return Workflows.Discounts.GetDiscount(Workflows.Discounts.Create(discount));
		}
		
		public Interfaces.Models.IDiscountModel Any(UpdateDiscount request)
		{
			// Only the listed fields reach the workflow, and any other property on the request is
			// dropped.
			var discount = new Models.DiscountModel
			{
				ID = request.ID,
				DiscountTypeID = request.DiscountTypeID,
				Name = request.Name,
				Description = request.Description,
				ValueType = request.ValueType,
				Value = request.Value,
				RoundingOperation = request.RoundingOperation,
				RoundingType = request.RoundingType,
				StartDate = request.StartDate,
				EndDate = request.EndDate,
				UsageLimit = request.UsageLimit,
				UsageLimitByUser = request.UsageLimitByUser,
				Priority = request.Priority,
				CanCombine = request.CanCombine,
				Active = request.Active,
				Codes = request.Codes,
				Categories = request.Categories,
				Products = request.Products,
				ProductTypes = request.ProductTypes,
                Enable = request.Enable
			};
			// Unlike create, the result of Update is returned as is, with no re-read.
			return Workflows.Discounts.Update(discount);
		}
    }
}
