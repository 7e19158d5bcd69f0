namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ITaxDistrict : INameableBase
	{
		/// <summary>
		/// Gets or sets the rate.
		/// </summary>
		/// <value>
		/// The rate.
		/// </value>
		decimal Rate { get; set; }

		/// <summary>
		/// Gets or sets the district identifier.
		/// </summary>
		/// <value>
		/// The district identifier.
		/// </value>
		int DistrictID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case District.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.District District { get; set; }
	}
}
