/*
 * Plugs email types into the typable workflow base. It gives the base the EmailTypes set as its
 * entity source and three mappers from EmailType to ITypeModel; every other member is inherited.
 */
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class EmailTypeWorkflow
		: WorkflowForTypableBases<ITypeModel, ITypeSearchModel, IEmailType, EmailType>
		, IEmailTypeWorkflow
	{
		public EmailTypeWorkflow() { }
		public EmailTypeWorkflow(IMileTroEntities context) : base(context) { }
		/// <summary>
		/// Both contexts go straight to the base constructor, and this class keeps no state of its
		/// own.
		/// </summary>
		public EmailTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#region ReadPartFactories
		protected override IDbSet<EmailType> GetDbSet()
		{
			return EntityContext.EmailTypes;
		}
		public override System.Func<EmailType, ITypeModel> MapFromConcreteFull { get { return BaseModelMapper.MapEmailTypeModelFromEntityFull; } }
		public override System.Func<EmailType, ITypeModel> MapFromConcreteLite { get { return BaseModelMapper.MapEmailTypeModelFromEntityLite; } }
		public override System.Func<EmailType, ITypeModel> MapFromConcreteList { get { return BaseModelMapper.MapEmailTypeModelFromEntityList; } }
		#endregion
	}
}
