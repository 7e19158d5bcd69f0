/*
 * A named vendor term that holds its list of terms.
 */
using System.Linq;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class VendorTermModel : NameableBaseModel, IVendorTermModel
	{
		public System.Collections.Generic.List<TermModel> Terms { get; set; }
		/// <summary>
		/// Each get builds a new list, so adding to it leaves Terms unchanged. Set copies the items
		/// into a new List&lt;TermModel&gt; and throws InvalidCastException for any item that is
		/// not a TermModel.
		/// </summary>
		System.Collections.Generic.List<ITermModel> IVendorTermModel.Terms	{ get { return Terms == null ? null : Terms.Cast<ITermModel>().ToList(); } set { Terms = value == null ? null : value.Cast<TermModel>().ToList(); } }
	}
}
