namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ITaxRegion : INameableBase
	{
		/// <summary>
		/// Gets or sets the rate.
		/// </summary>
		/// <value>
		/// The rate.
		/// </value>
		decimal Rate { get; set; }

		/// <summary>
		/// Gets or sets the region identifier.
		/// </summary>
		/// <value>
		/// The region identifier.
		/// </value>
		int RegionID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case Region.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.Region Region { get; set; }
	}
}
