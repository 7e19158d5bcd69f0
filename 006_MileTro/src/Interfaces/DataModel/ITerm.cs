namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ITerm : IBase
	{
		/// <summary>
		/// Gets or sets the account number.
		/// </summary>
		/// <value>
		/// The account number.
		/// </value>
		string AccountNumber { get; set; }

		/// <summary>
		/// Gets or sets the notes.
		/// </summary>
		/// <value>
		/// The notes.
		/// </value>
		string Notes { get; set; }

		/// <summary>
		/// Gets or sets the vendor term identifier.
		/// </summary>
		/// <value>
		/// The vendor term identifier.
		/// </value>
		int VendorTermID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case VendorTerm.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.VendorTerm VendorTerm { get; set; }

		/// <summary>
		/// Gets or sets the created by user identifier.
		/// </summary>
		/// <value>
		/// The created by user identifier.
		/// </value>
		int CreatedByUserID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case User.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.User CreatedByUser { get; set; }

		/// <summary>
		/// Gets or sets the updated by user identifier.
		/// </summary>
		/// <value>
		/// The updated by user identifier.
		/// </value>
		int? UpdatedByUserID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case User.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.User UpdatedByUser { get; set; }
	}
}
