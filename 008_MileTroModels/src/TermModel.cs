/*
 * A term with an account number and notes, linked by ID and by object to its vendor term and to
 * the users who created and last updated it.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class TermModel : BaseModel, ITermModel
	{
		public string AccountNumber { get; set; }
		public string Notes { get; set; }

		public int VendorTermID { get; set; }
		public VendorTermModel VendorTerm { get; set; }
		IVendorTermModel ITermModel.VendorTerm { get { return VendorTerm; } set { VendorTerm = (VendorTermModel)value; } }

		public int CreatedByUserID { get; set; }
		public UserModel CreatedByUser { get; set; }
		IUserModel ITermModel.CreatedByUser { get { return CreatedByUser; } set { CreatedByUser = (UserModel)value; } }

		/// <summary>
		/// Only the updater ID is nullable, so a term that was never updated can have no updater.
		/// </summary>
		public int? UpdatedByUserID { get; set; }
		public UserModel UpdatedByUser { get; set; }
		IUserModel ITermModel.UpdatedByUser { get { return UpdatedByUser; } set { UpdatedByUser = (UserModel)value; } }
	}
}
