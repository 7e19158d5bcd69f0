using System.Collections.Generic;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Structure
{
	/// <summary>
	/// Use to get settings
	/// </summary>
	[Route("/Setting/Settings", "GET", Summary = "Use to get settings")]
	public class GetSettings : SettingSearchModel, IReturn<List<SettingModel>> { }

	/// <summary>
	/// Use to get a setting by its database id
	/// </summary>
	[Route("/Setting/{ID}", "GET", Summary = "Use to get a specific setting")]
	public class GetSettingByID : ImplementsID, IReturn<SettingModel> { }

	/// <summary>
	/// Use to get a setting by its name
	/// </summary>
	[Route("/Setting/ByName/{Name}", "GET", Summary = "Use to get a specific setting")]
	public class GetSettingByName : IReturn<SettingModel>
	{
		/// <summary>
		/// Name
		/// </summary>
		[ApiMember(Name = "Name", DataType = "string", ParameterType = "path", IsRequired = false)]
		public string Name { get; set; }
	}

	/// <summary>
	/// Use to create setting
	/// </summary>
	[Authenticate]
	[Route("/Setting/Create", "POST", Summary = "Use to create setting")]
	public class CreateSetting : SettingModel, IReturn<SettingModel> { }

	/// <summary>
	/// Use to update setting
	/// </summary>
	[Authenticate]
	[Route("/Setting/{ID}", "POST", Summary = "Use to update setting")]
	public class UpdateSetting : SettingModel, IReturn<SettingModel> { }

	/// <summary>
	/// Use to deactivate a setting
	/// </summary>
	[Authenticate]
	[Route("/Setting/{ID}/Deactivate", "POST", Summary = "Use to deactivate a setting")]
	public class DeactivateSetting : ImplementsID, IReturn<bool> { }
}
