/*
 * Serves customer records through WorkflowForBases with the contact model types IContactModel and
 * IContactSearchModel, which EmployeeWorkflow also uses, so both return the same model shape. The
 * Customers set is the data source, and Customer-specific mapper functions convert each entity to
 * a model.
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
	public class CustomerWorkflow : WorkflowForBases<IContactModel, IContactSearchModel, ICustomer, Customer>, ICustomerWorkflow
	{
		public CustomerWorkflow() : base() { }
		public CustomerWorkflow(IMileTroEntities context) : base(context) { }
		public CustomerWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<Customer> GetDbSet() { return EntityContext.Customers; }

		/// <summary>
		/// The mapping is Customer-specific even though the result type is the shared
		/// IContactModel.
		/// </summary>
		public override Func<Customer, IContactModel> MapFromConcreteFull { get { return BaseModelMapper.MapCustomerModelFromEntityFull; } }
		public override Func<Customer, IContactModel> MapFromConcreteLite { get { return BaseModelMapper.MapCustomerModelFromEntityLite; } }
		public override Func<Customer, IContactModel> MapFromConcreteList { get { return BaseModelMapper.MapCustomerModelFromEntityList; } }
	}
}
