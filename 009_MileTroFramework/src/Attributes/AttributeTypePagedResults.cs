/*
 * Names the paged TypeModel result that attribute-type search requests return.
 */
using MileTro.Models;

namespace MileTro.Framework.Attributes
{
	public class AttributeTypePagedResults : PagedResults<TypeModel>
	{
	}
}
