/*
 * Sends employee records through WorkflowForBases with the same IContactModel and
 * IContactSearchModel types as CustomerWorkflow; only the Employees set and the Employee mapper
 * functions differ. The three constructors forward to the base unchanged.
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
	public class EmployeeWorkflow : WorkflowForBases<IContactModel, IContactSearchModel, IEmployee, Employee>, IEmployeeWorkflow
	{
		public EmployeeWorkflow() : base() { }
		public EmployeeWorkflow(IMileTroEntities context) : base(context) { }
		public EmployeeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<Employee> GetDbSet() { return EntityContext.Employees; }

		/// <summary>
		/// A caller holding an IContactModel cannot tell from its type alone whether it was built
		/// from an Employee or a Customer.
		/// </summary>
		public override Func<Employee, IContactModel> MapFromConcreteFull { get { return BaseModelMapper.MapEmployeeModelFromEntityFull; } }
		public override Func<Employee, IContactModel> MapFromConcreteLite { get { return BaseModelMapper.MapEmployeeModelFromEntityLite; } }
		public override Func<Employee, IContactModel> MapFromConcreteList { get { return BaseModelMapper.MapEmployeeModelFromEntityList; } }
	}
}
