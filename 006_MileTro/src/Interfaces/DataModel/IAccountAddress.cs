namespace MileTro.Interfaces.DataModel
{
	using System.Collections.Generic;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IAccountAddress : INameableBase
	{
		bool IsPrimary { get; set; }
		bool IsBilling { get; set; }
		bool TransmittedToERP { get; set; }
		int AccountID { get; set; }
		Account Account { get; set; }
		int AddressID { get; set; }
		Address Address { get; set; }
		ICollection<Wallet> Wallets { get; set; }
	}
}
