/*
 * Adapts a generic workflow base to patient case items. It names the entity set the base queries
 * and the three entity-to-model mappings it uses. It also adds case-item filters on top of the
 * base search filters.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using System.Data.Entity;
using System.Linq;
using MileTro.Searching;

namespace MileTro.Workflow
{
	public class PatientCaseItemWorkflow
		: WorkflowForNameableBases<ISalesItemBaseModel, ISalesItemBaseSearchModel, IPatientCaseItem, PatientCaseItem>, IPatientCaseItemWorkflow
	{
		/// <summary>
		/// The base filters run first, then the query is narrowed step by step by the search
		/// model's MasterID, MasterKey and UserExternalID. Each step composes onto the previous
		/// query, so the order only affects how the expression is built.
		/// </summary>
		protected override IQueryable<PatientCaseItem> FilterQueryByModelExtension(IQueryable<PatientCaseItem> query, ISalesItemBaseSearchModel search)
		{
			IQueryable<PatientCaseItem> result = base.FilterQueryByModelExtension(query, search);
			result = result.FilterPatientCaseItemsByPatientCaseID(search.MasterID);
			result = result.FilterPatientCaseItemsByPatientCaseKey(search.MasterKey);
			result = result.FilterPatientCaseItemsByUserExternalID(search.UserExternalID);
			return result;
		}

		public PatientCaseItemWorkflow()
		{
		}

		public PatientCaseItemWorkflow(IMileTroEntities context)
			: base(context)
		{
		}

		/// <summary>
		/// Both contexts are handed to the base unchanged; this class never reads the second one
		/// itself.
		/// </summary>
		public PatientCaseItemWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext)
		{
		}

		protected override IDbSet<PatientCaseItem> GetDbSet()
		{
			return EntityContext.PatientCaseItems;
		}

		/// <summary>
		/// These supply the Full, Lite and List mapping delegates; the base chooses which one to
		/// apply.
		/// </summary>
		public override System.Func<PatientCaseItem, ISalesItemBaseModel> MapFromConcreteFull { get { return BaseModelMapper.MapPatientCaseItemModelFromEntityFull; } }
		public override System.Func<PatientCaseItem, ISalesItemBaseModel> MapFromConcreteLite { get { return BaseModelMapper.MapPatientCaseItemModelFromEntityLite; } }
		public override System.Func<PatientCaseItem, ISalesItemBaseModel> MapFromConcreteList { get { return BaseModelMapper.MapPatientCaseItemModelFromEntityList; } }
	}
}
