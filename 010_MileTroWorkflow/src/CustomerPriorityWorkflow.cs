/*
 * Specialises WorkflowForTypableBases for customer priorities. GetDbSet gives the base the
 * CustomerPriorities set, and the three mapper properties give the BaseModelMapper functions that
 * build an ICustomerPriorityModel from a CustomerPriority entity. Each constructor passes its
 * arguments straight to the matching base constructor, so how the contexts are used, including the
 * second altContext, is decided there.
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
	public class CustomerPriorityWorkflow : WorkflowForTypableBases<ICustomerPriorityModel, ICustomerPrioritySearchModel, ICustomerPriority, CustomerPriority>, ICustomerPriorityWorkflow
	{
		public CustomerPriorityWorkflow() : base() { }
		public CustomerPriorityWorkflow(IMileTroEntities context) : base(context) { }
		public CustomerPriorityWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<CustomerPriority> GetDbSet() { return EntityContext.CustomerPriorities; }

		public override Func<CustomerPriority, ICustomerPriorityModel> MapFromConcreteFull { get { return BaseModelMapper.MapCustomerPriorityModelFromEntityFull; } }
		public override Func<CustomerPriority, ICustomerPriorityModel> MapFromConcreteLite { get { return BaseModelMapper.MapCustomerPriorityModelFromEntityLite; } }
		public override Func<CustomerPriority, ICustomerPriorityModel> MapFromConcreteList { get { return BaseModelMapper.MapCustomerPriorityModelFromEntityList; } }
	}
}
