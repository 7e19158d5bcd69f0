/*
 * Points the shared type workflow base at setting types. It supplies the SettingTypes set of the
 * entity context and the mappers that turn a SettingType entity into an ITypeModel at full, lite
 * or list detail. Nothing else is overridden.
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
	public class SettingTypeWorkflow	: WorkflowForTypableBases<ITypeModel, ITypeSearchModel, ISettingType, SettingType>
		, ISettingTypeWorkflow
	{
		public SettingTypeWorkflow() {}
		public SettingTypeWorkflow(IMileTroEntities context) : base(context) {}
		public SettingTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) {}

		#region Overrides
		/// <summary>
		/// This is the table that the base workflow uses for setting types.
		/// </summary>
		protected override IDbSet<SettingType> GetDbSet()
		{
			return EntityContext.SettingTypes;
		}
		/// <summary>
		/// Full, lite and list each return their own mapper, so changing one leaves the others
		/// untouched.
		/// </summary>
		public override Func<SettingType, ITypeModel> MapFromConcreteFull { get { return BaseModelMapper.MapSettingTypeModelFromEntityFull; } }
		public override Func<SettingType, ITypeModel> MapFromConcreteLite { get { return BaseModelMapper.MapSettingTypeModelFromEntityLite; } }
		public override Func<SettingType, ITypeModel> MapFromConcreteList { get { return BaseModelMapper.MapSettingTypeModelFromEntityList; } }
		#endregion
	}
}
