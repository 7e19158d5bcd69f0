/*
 * Declares getting a category file result from an image file name and saving areas for a page.
 */
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IExplodedWorkflow
	{
		ICategoryFileResult GetCategoryFileFromImage(string imageFileName);

		void SaveCategoryArea(IPageObject page, IEnumerable<IAreaModel> values);
	}
}
