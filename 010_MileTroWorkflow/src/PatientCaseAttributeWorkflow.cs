/*
 * Binds patient case attribute entities to the generic base workflow. It supplies the entity set
 * to work on and three mapper functions that turn a PatientCaseAttribute into an IAttributeModel
 * at full, lite or list detail. The constructors hand the contexts straight to the base, so this
 * class keeps no state of its own.
 */
using System;
using System.Data.Entity;
using System.Linq.Expressions;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Mapper;
using MileTro.Interfaces.Workflow;
using MileTro.Workflow;

namespace MileTro.Workflow
{
	public partial class PatientCaseAttributeWorkflow : WorkflowForBases<IAttributeModel, IAttributeSearchModel, IPatientCaseAttribute, PatientCaseAttribute>, IPatientCaseAttributeWorkflow
	{
		#region Constructors
		/// <summary>
		/// With no arguments, the base's parameterless constructor runs and decides the context.
		/// </summary>
		public PatientCaseAttributeWorkflow() { }
		public PatientCaseAttributeWorkflow(IMileTroEntities context) : base(context) { }
		public PatientCaseAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion
	
		#region Internals
		/// <summary>
		/// EntityContext is read on every call rather than cached, so the set always comes from the
		/// current context value.
		/// </summary>
		protected override IDbSet<PatientCaseAttribute> GetDbSet()
		{
			return EntityContext.PatientCaseAttributes;
		}
		#endregion
		
		#region Mapping
		/// <summary>
		/// The three mappings are expression-bodied, so each access gives a delegate to the
		/// matching BaseModelMapper method; Full, Lite and List pick how much of the entity is
		/// copied.
		/// </summary>
		public override Func<PatientCaseAttribute, IAttributeModel> MapFromConcreteFull => BaseModelMapper.MapPatientCaseAttributeModelFromEntityFull;
		public override Func<PatientCaseAttribute, IAttributeModel> MapFromConcreteLite => BaseModelMapper.MapPatientCaseAttributeModelFromEntityLite;
		public override Func<PatientCaseAttribute, IAttributeModel> MapFromConcreteList => BaseModelMapper.MapPatientCaseAttributeModelFromEntityList;
		#endregion
	}
}
