/*
 * Gives audio records a workflow by closing the generic WorkflowForBases over four type arguments,
 * in the order model, search model, entity interface and concrete DataModel.Audio entity, and
 * overriding the base's hooks for the entity set and the mappers.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
    using Interfaces.DataModel;
    using Interfaces.Workflow;
    using Interfaces.Models;
    using DataModel = MileTro.DataModel;

	public class AudioWorkflow : WorkflowForBases<IFileModel, IFileSearchModel, IAudio, DataModel.Audio>, IAudioWorkflow
    {
		#region Constructor and DI

		public AudioWorkflow() : base() { }

		public AudioWorkflow(IMileTroEntities context) : base(context) { }

		public AudioWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#endregion

		#region Methods

		/// <summary>
		/// Reads EntityContext on each call rather than storing the set, so it returns Audios from
		/// whichever context the base holds at that moment.
		/// </summary>
		protected override IDbSet<DataModel.Audio> GetDbSet()
		{
			return EntityContext.Audios;
		}

		#endregion

		#region Maps to objects

		public override Func<DataModel.Audio, IFileModel> MapFromConcreteFull
        {
			get { return Mapper.BaseModelMapper.MapAudioModelFromEntityFull; }
		}

		public override Func<DataModel.Audio, IFileModel> MapFromConcreteLite
        {
			get { return Mapper.BaseModelMapper.MapAudioModelFromEntityLite; }
		}

		public override Func<DataModel.Audio, IFileModel> MapFromConcreteList
        {
			get { return Mapper.BaseModelMapper.MapAudioModelFromEntityList; }
		}

		#endregion
	}
}
