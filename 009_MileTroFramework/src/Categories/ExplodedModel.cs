/*
 * Request DTOs for the exploded-view endpoints, none of which carry an Authenticate attribute.
 * GetExplodedImages lists image names, GetCategoryFile reads the category file for one image, and
 * the save runs in three steps. SaveCategoryFile must come first, then one SaveCategoryArea per
 * area, then EndSaveCategoryFile, because CategoryService links these calls through session state.
 */
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;

namespace MileTro.Framework.Categories
{
	[Route("/Images", "GET", Summary = "Get a list of images")]
	public class GetExplodedImages : IReturn<List<string>> { }

	[Api("Get Category File")]
	[Route("/CategoryFile", "POST", Summary = "Read", Notes = "Use to create a new vendor in the system")]
	public class GetCategoryFile : IReturn<CategoryFileResult>
	{
		public string ImageFileName { get; set; }
	}

	[Api("Save Category File")]
	[Route("/SaveCategoryFile", "POST", Summary = "Create", Notes = "Use to create a new vendor in the system")]
	public class SaveCategoryFile : IReturn<CategoryFileResult>
	{
		public int HeaterID { get; set; }
		public string SourceDocument { get; set; }
		/// <summary>
		/// Only Image is copied into the PageObject kept in the session.
		/// </summary>
		public string Image { get; set; }
	}

	[Api("Save Category Area")]
	[Route("/SaveCategoryArea", "POST", Summary = "Create", Notes = "Use to create a new vendor in the system")]
	public class SaveCategoryArea
	{
		public string Name { get; set; }
		public string Callout { get; set; }
		public string PageNumber { get; set; }
		public string Type { get; set; }
		public string Title { get; set; }
		/// <summary>
		/// The nested integer lists are turned into area coordinates by AreaModel.Convert in the
		/// handler.
		/// </summary>
		public List<List<int>> Coordinates { get; set; }
	}

	[Api("End Save Category File")]
	[Route("/EndSaveCategoryFile", "GET", Summary = "Create", Notes = "Use to create a new vendor in the system")]
	public class EndSaveCategoryFile
	{

	}
}
