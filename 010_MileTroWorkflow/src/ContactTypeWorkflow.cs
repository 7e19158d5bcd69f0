/*
 * Supplies contact types to WorkflowForTypableBases using the shared ITypeModel and
 * ITypeSearchModel rather than contact-specific model interfaces, so results come back as generic
 * type models. GetDbSet points the base at ContactTypes, and the three mapper properties say how a
 * ContactType entity becomes an ITypeModel.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using System;
using System.Data.Entity;

namespace MileTro.Workflow
{
	public class ContactTypeWorkflow : WorkflowForTypableBases<ITypeModel, ITypeSearchModel, IContactType, ContactType>, IContactTypeWorkflow
	{
		public ContactTypeWorkflow() : base() { }
		public ContactTypeWorkflow(IMileTroEntities context) : base(context) { }
		public ContactTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<ContactType> GetDbSet() { return EntityContext.ContactTypes; }

		public override Func<ContactType, ITypeModel> MapFromConcreteFull { get { return BaseModelMapper.MapContactTypeModelFromEntityFull; } }
		public override Func<ContactType, ITypeModel> MapFromConcreteLite { get { return BaseModelMapper.MapContactTypeModelFromEntityLite; } }
		public override Func<ContactType, ITypeModel> MapFromConcreteList { get { return BaseModelMapper.MapContactTypeModelFromEntityList; } }
	}
}
