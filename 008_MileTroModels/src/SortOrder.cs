/*
 * What the catalog search sorts by, and in which direction.
 */
namespace MileTro.Models
{
	public enum SortOrder
	{
		Default,
		Name,
		Price
	}

	public enum SortDirection
	{
		Ascending,
		Descending
	}
}
