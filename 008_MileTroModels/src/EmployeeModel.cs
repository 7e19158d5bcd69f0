using MileTro.Interfaces.Models;
using System;

namespace MileTro.Models
{
	/// <summary>
	/// Model object representation of a Employee
	/// </summary>
	public class EmployeeModel : BaseModel, IEmployeeModel
	{
		#region Relationships

		/// <summary>
		/// Contactable Information for this Employee
		/// </summary>
		public ContactModel Contact { get; set; }
		IContactModel IHaveAContactWithSameIDBaseModel.Contact { get { return Contact; } set { Contact = (ContactModel)value; } }

		#endregion

		#region Employee Information

		/// <summary>
		/// Employee title that applies to their specific company
		/// </summary>
		public String Title { get; set; }

		#endregion

		#region Relationships

		/// <summary>
		///  Each Employee contains Links to images, videos and other files
		/// </summary>
		public int? LibraryID { get; set; }

		/// <summary>
		/// Library holds everything
		/// </summary>
		public LibraryModel Library { get; set; }
		ILibraryModel IEmployeeModel.Library { get { return Library; } set { Library = (LibraryModel)value; } }

		/// <summary>
		/// Every Employee is assigned to a Company
		/// </summary>
		public int CompanyID { get; set; }

		/// <summary>
		/// Every Employee is assigned to a Company
		/// </summary>
		public CompanyModel Company { get; set; }
		ICompanyModel IEmployeeModel.Company { get { return Company; } set { Company = (CompanyModel)value; } }

		#endregion
	}
}
