namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IAddress : IContactableBase
	{
		string Company { get; set; }
		string Street1 { get; set; }
		string Street2 { get; set; }
		string Street3 { get; set; }
		string City { get; set; }
		string PostalCode { get; set; }
		decimal? Latitude { get; set; }
		decimal? Longitude { get; set; }
		int? CountryID { get; set; }
		Country Country { get; set; }
		int? RegionID { get; set; }
		Region Region { get; set; }
		int? DistrictID { get; set; }
		District District { get; set; }
		ICollection<Contact> Contacts { get; set; }
		ICollection<Contact> ShippingContacts { get; set; }
	}
}
