/*
 * Search criteria for account terms that adds only an account key filter to the inherited nameable
 * search fields.
 */
using MileTro.Interfaces.Models;
using ServiceStack;
using System;

namespace MileTro.Models
{
	public class AccountTermSearchModel : NameableBaseSearchModel, IAccountTermSearchModel
	{
		[ApiMember(Name="AccountKey", IsRequired=false, DataType="string", ParameterType="body")]
		public String AccountKey { get; set; }
	}
}
