using System;

namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IUserGroup : IBase
	{
		/// <summary>
		/// Gets or sets the user identifier.
		/// </summary>
		/// <value>
		/// The user identifier.
		/// </value>
		int UserID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case User.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.User User { get; set; }

		/// <summary>
		/// Gets or sets the group identifier.
		/// </summary>
		/// <value>
		/// The group identifier.
		/// </value>
		int GroupID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case Group.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.Group Group { get; set; }

		/// <summary>
		/// Gets or sets the last seen date.
		/// </summary>
		/// <value>
		/// The last seen date.
		/// </value>
		DateTime? LastSeenDate { get; set; }
	}
}
