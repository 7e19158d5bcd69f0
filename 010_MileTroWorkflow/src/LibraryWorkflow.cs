/*
 * Supplies the library-specific parts that the generic nameable-entity workflow base builds on:
 * the Libraries entity set, three entity-to-model mapping delegates, and one extra search filter.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MoreLinq;
using MileTro.Searching;

namespace MileTro.Workflow
{
	public class LibraryWorkflow : WorkflowForNameableBases<ILibraryModel, ILibrarySearchModel, ILibrary, Library>, ILibraryWorkflow
	{
		protected override IQueryable<Library> FilterQueryByModelExtension(IQueryable<Library> query, ILibrarySearchModel search)
		{
			// The base filtering runs first. The query is then narrowed by the library type held
			// in the search model, using the nullable variant of the type filter.
			return base.FilterQueryByModelExtension(query, search)
				.FilterByNullableHaveATypeSearchModel<Library, LibraryType>(search);
		}
		public LibraryWorkflow() { }
		public LibraryWorkflow(IMileTroEntities context) : base(context) { }
		public LibraryWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override System.Data.Entity.IDbSet<Library> GetDbSet()
		{
			return EntityContext.Libraries;
		}

		public override Func<Library, ILibraryModel> MapFromConcreteFull => BaseModelMapper.MapLibraryModelFromEntityFull;
		public override Func<Library, ILibraryModel> MapFromConcreteLite => BaseModelMapper.MapLibraryModelFromEntityLite;
		public override Func<Library, ILibraryModel> MapFromConcreteList => BaseModelMapper.MapLibraryModelFromEntityList;
	}
}
