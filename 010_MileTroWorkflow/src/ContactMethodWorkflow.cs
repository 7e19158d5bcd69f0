/*
 * Ties contact methods into WorkflowForTypableBases, the typable base class, rather than the plain
 * WorkflowForBases. It names the ContactMethods set as the data source. Each ContactMethod entity
 * is mapped to an IContactMethodModel through one of three BaseModelMapper functions, exposed as
 * the Full, Lite and List properties.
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
	public class ContactMethodWorkflow : WorkflowForTypableBases<IContactMethodModel, IContactMethodSearchModel, IContactMethod, ContactMethod>, IContactMethodWorkflow
	{
		public ContactMethodWorkflow() : base() { }
		public ContactMethodWorkflow(IMileTroEntities context) : base(context) { }
		public ContactMethodWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<ContactMethod> GetDbSet() { return EntityContext.ContactMethods; }

		/// <summary>
		/// Each getter turns a BaseModelMapper method group into a Func delegate of the overridden
		/// type.
		/// </summary>
		public override Func<ContactMethod, IContactMethodModel> MapFromConcreteFull { get { return BaseModelMapper.MapContactMethodModelFromEntityFull; } }
		public override Func<ContactMethod, IContactMethodModel> MapFromConcreteLite { get { return BaseModelMapper.MapContactMethodModelFromEntityLite; } }
		public override Func<ContactMethod, IContactMethodModel> MapFromConcreteList { get { return BaseModelMapper.MapContactMethodModelFromEntityList; } }
	}
}
