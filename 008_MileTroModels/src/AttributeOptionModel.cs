/*
 * Named attribute option whose text form shows its ID (or -1 when unset) and its name.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class AttributeOptionModel : NameableBaseModel, IAttributeOptionModel
	{
		public override string ToString()
		{
			return string.Format("ID: {0} Name: {1}", ID ?? -1, Name);
		}
	}
}
