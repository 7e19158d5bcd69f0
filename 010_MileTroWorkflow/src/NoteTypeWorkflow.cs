/*
 * Gives a generic workflow for typable records what it needs for note types: the entity set,
 * copying the IsCustomer and IsPublic flags from model to entity, and a search filter on those two
 * flags. Each override calls its base version first and then adds the note-type specifics.
 */
using System;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;
using System.Data.Entity;
using System.Linq;

namespace MileTro.Workflow
{
	/// <summary>
	/// Handles logic related to note Type functionality
	/// </summary>
	public class NoteTypeWorkflow : WorkflowForTypableBases<INoteTypeModel, INoteTypeSearchModel, INoteType, NoteType>, INoteTypeWorkflow
	{
		///<inheritdoc/>
		protected override void AssignAdditionalProperties(INoteType entity, INoteTypeModel model, DateTime timestamp)
		{
			// Base fields are assigned first, then the two flags are copied straight from the
			// model.
			base.AssignAdditionalProperties(entity, model, timestamp);

			entity.IsCustomer = model.IsCustomer;
			entity.IsPublic = model.IsPublic;
		}

		protected override IQueryable<NoteType> FilterQueryByModelExtension(IQueryable<NoteType> query, INoteTypeSearchModel search)
		{
			// The flags are copied into locals so the lambda below captures plain nullable values,
			// which Entity Framework turns into query parameters instead of reading through the
			// search object.
			bool? isCustomer = search.IsCustomer, isPublic = search.IsPublic;
			// A null flag leaves that column unfiltered. For example, IsCustomer true with
			// IsPublic null keeps only customer note types, whether public or not. When both flags
			// are null, the base query's results pass through unchanged.
			return base.FilterQueryByModelExtension(query, search).Where(x => (isCustomer == null || x.IsCustomer == isCustomer) && (isPublic == null || x.IsPublic == isPublic));
		}

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public NoteTypeWorkflow() : base() { }
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="context"></param>
		public NoteTypeWorkflow(IMileTroEntities context) : base(context) { }
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public NoteTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Queryable Expressions
		///<inheritdoc/>
		protected override IDbSet<NoteType> GetDbSet()
		{
			// Every query for note types starts from this set of the entity context.
			return EntityContext.NoteTypes;
		}

		///<inheritdoc/>
		public override Func<NoteType, INoteTypeModel> MapFromConcreteFull { get { return BaseModelMapper.MapNoteTypeModelFromEntityFull; } }
		///<inheritdoc/>
		public override Func<NoteType, INoteTypeModel> MapFromConcreteLite { get { return BaseModelMapper.MapNoteTypeModelFromEntityLite; } }
		///<inheritdoc/>
		public override Func<NoteType, INoteTypeModel> MapFromConcreteList { get { return BaseModelMapper.MapNoteTypeModelFromEntityList; } }
		#endregion
	}
}
