/*
 * Builds the library-type workflow on WorkflowForTypableBases rather than WorkflowForBases,
 * pairing ILibraryType and DataModel.LibraryType with the generic ITypeModel and ITypeSearchModel.
 * Beyond its constructors it only tells the base which set to use, LibraryTypes, and which mappers
 * convert entities to ITypeModel.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
    using Interfaces.DataModel;
    using Interfaces.Workflow;
    using Interfaces.Models;
    using DataModel = MileTro.DataModel;

	/// <summary>
	/// The model and search-model arguments are the same ITypeModel pair used by the
	/// sales-invoice-type workflow, so callers receive one model interface for both kinds of type
	/// entity.
	/// </summary>
	public class LibraryTypeWorkflow : WorkflowForTypableBases
        <ITypeModel, ITypeSearchModel, ILibraryType, DataModel.LibraryType>, ILibraryTypeWorkflow
    {
        #region Constructor and DI

        public LibraryTypeWorkflow() : base() { }

        public LibraryTypeWorkflow(IMileTroEntities context) : base(context) { }

        public LibraryTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

        #endregion

        #region Methods

        protected override IDbSet<DataModel.LibraryType> GetDbSet()
        {
            return EntityContext.LibraryTypes;
        }

        #endregion

        #region Maps to objects

        public override Func<DataModel.LibraryType, ITypeModel> MapFromConcreteFull
        {
            get { return Mapper.BaseModelMapper.MapLibraryTypeModelFromEntityFull; }
        }

        public override Func<DataModel.LibraryType, ITypeModel> MapFromConcreteLite
        {
            get { return Mapper.BaseModelMapper.MapLibraryTypeModelFromEntityLite; }
        }

        public override Func<DataModel.LibraryType, ITypeModel> MapFromConcreteList
        {
            get { return Mapper.BaseModelMapper.MapLibraryTypeModelFromEntityList; }
        }

        #endregion
    }
}
