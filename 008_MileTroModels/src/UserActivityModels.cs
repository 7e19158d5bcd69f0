using System;
using MileTro.Interfaces;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class UserActivityModel: BaseModel, IUserActivityModel
	{
		/// <inheritdoc />
		public long UnixTimestamp { get; set; }

		/// <inheritdoc />
		public int OperateUserID { get; set; }

		/// <inheritdoc />
		public int OwnerUserID { get; set; }

		/// <inheritdoc />
		public string Action { get; set; }
	}
}
