/*
 * Binds patient case item attribute entities to the generic base workflow. The DbSet override
 * names the table the base works on. The three mapping overrides point at BaseModelMapper
 * functions that produce IAttributeModel, the same model type the case-level attribute workflow
 * uses. All constructors only forward contexts, so setup order and shared context state are the
 * base's concern.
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
	public partial class PatientCaseItemAttributeWorkflow : WorkflowForBases<IAttributeModel, IAttributeSearchModel, IPatientCaseItemAttribute, PatientCaseItemAttribute>, IPatientCaseItemAttributeWorkflow
	{
		#region Constructors
		/// <summary>
		/// The parameterless form runs the base's parameterless constructor, so no context is
		/// passed from here.
		/// </summary>
		public PatientCaseItemAttributeWorkflow() { }
		public PatientCaseItemAttributeWorkflow(IMileTroEntities context) : base(context) { }
		public PatientCaseItemAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion
	
		#region Internals
		/// <summary>
		/// EntityContext is looked up on every call, so replacing the context changes which set is
		/// returned.
		/// </summary>
		protected override IDbSet<PatientCaseItemAttribute> GetDbSet()
		{
			return EntityContext.PatientCaseItemAttributes;
		}
		#endregion
		
		#region Mapping
		/// <summary>
		/// Each mapping property hands back the item-level mapper; the Full, Lite and List variants
		/// differ only in which BaseModelMapper method they name.
		/// </summary>
		public override Func<PatientCaseItemAttribute, IAttributeModel> MapFromConcreteFull => BaseModelMapper.MapPatientCaseItemAttributeModelFromEntityFull;
		public override Func<PatientCaseItemAttribute, IAttributeModel> MapFromConcreteLite => BaseModelMapper.MapPatientCaseItemAttributeModelFromEntityLite;
		public override Func<PatientCaseItemAttribute, IAttributeModel> MapFromConcreteList => BaseModelMapper.MapPatientCaseItemAttributeModelFromEntityList;
		#endregion
	}
}
