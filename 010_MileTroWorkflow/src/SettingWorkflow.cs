/*
 * Manages settings on top of the base workflow. Each setting belongs to a type that is resolved
 * through a separate setting type workflow. Searches add type and value filters to the base
 * filtering, and a helper lists active settings by type name. Saving assigns the type ID and value
 * after the base assignments.
 */
#region

using System.Data.Entity;
using System.Diagnostics.Contracts;
using System.Linq;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;
using SettingModel = MileTro.DataModel.Setting;

#endregion

namespace MileTro.Workflow
{
	/// <summary>
	/// A work flow for settings.
	/// </summary>
	public class SettingWorkflow : WorkflowForBases<ISettingModel, ISettingSearchModel, ISetting, SettingModel>, ISettingWorkflow
	{
		/// <summary>
		/// Set by every constructor. AssignAdditionalProperties dereferences it, so it must not be
		/// null when properties are assigned.
		/// </summary>
		private ISettingTypeWorkflow SettingTypeWorkflow { get; }

		/// <summary>
		/// Applies the base filters first, then narrows by the type fields of the search model and
		/// by search.Value.
		/// </summary>
		protected override IQueryable<SettingModel> FilterQueryByModelExtension(IQueryable<SettingModel> query, ISettingSearchModel search)
		{
			return
				base.FilterQueryByModelExtension(query, search)
					.FilterByHaveATypeSearchModel(search)
					.FilterSettingsByValue(search.Value);
		}

		/// <summary>
		/// The active and type-name filters run in the query. The ToList call loads the matches,
		/// and each one is then mapped with the lite mapper in memory. A name with no matches
		/// yields an empty sequence.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ISettingModel> GetSettingByTypeName(string name)
		{
			return GetDbSet()
				.FilterByActive()
				.Where(x => x.Type.Name == name)
				.ToList()
				.Select(BaseModelMapper.MapSettingModelFromEntityLite);
		}

		protected override void AssignAdditionalProperties(ISetting entity, ISettingModel model, System.DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);

			// Asks the setting type workflow for a type using the model's TypeID and Type, passing
			// true as the third argument.
			var type = SettingTypeWorkflow.ResolveWithAutoGenerate(model.TypeID, model.Type, true);
			// If no type comes back, the setting is stored with TypeID 1.
			entity.TypeID = type?.ID ?? 1;
			entity.Value = model.Value;
		}

		/// <summary>
		/// The parameterless form takes its setting type workflow from the container. The other
		/// constructors take one passed in directly.
		/// </summary>
		public SettingWorkflow()
		{
			SettingTypeWorkflow = RegistryLoader.ContainerInstance.GetInstance<ISettingTypeWorkflow>();
		}

		public SettingWorkflow(IMileTroEntities context, ISettingTypeWorkflow settingTypeWorkflow) : base(context)
		{
			SettingTypeWorkflow = settingTypeWorkflow;
		}

		public SettingWorkflow(IMileTroEntities context, IMileTroEntities altContext, ISettingTypeWorkflow settingTypeWorkflow) : base(context, altContext)
		{
			SettingTypeWorkflow = settingTypeWorkflow;
		}

		/// <summary>
		/// The base queries and saves through this Settings set.
		/// </summary>
		protected override IDbSet<SettingModel> GetDbSet()
		{
			return EntityContext.Settings;
		}

		/// <summary>
		/// These three properties give the base the BaseModelMapper functions that map Setting
		/// entities to models.
		/// </summary>
		public override System.Func<SettingModel, ISettingModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapSettingModelFromEntityFull; }
		}

		public override System.Func<SettingModel, ISettingModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapSettingModelFromEntityLite; }
		}

		public override System.Func<SettingModel, ISettingModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapSettingModelFromEntityList; }
		}
	}
}
