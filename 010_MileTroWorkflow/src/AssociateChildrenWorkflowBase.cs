using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;

namespace MileTro.Workflow
{
	/// <summary>
	/// Class AssociateChildrenWorkflowBase.
	/// Implements the <see cref="AssociateObjectsWorkflowWithTypeBase{TIMasterModel, TIMasterEntity, TIMasterModel, TIMasterEntity, TMasterEntity}" />
	/// Implements the <see cref="IAssociateChildrenWorkflow{TIMasterModel, TIMasterEntity, TMasterEntity}" />
	/// </summary>
	/// <typeparam name="TIMasterModel">The type of the t master model.</typeparam>
	/// <typeparam name="TIMasterEntity">The type of the t master entity.</typeparam>
	/// <typeparam name="TMasterEntity">The type of the t master entity.</typeparam>
	public abstract class AssociateChildrenWorkflowBase<TIMasterModel, TIMasterEntity, TMasterEntity> : AssociateObjectsWorkflowWithTypeBase<TIMasterModel, TIMasterEntity, TIMasterModel, TIMasterEntity, TMasterEntity>, IAssociateChildrenWorkflow<TIMasterModel, TIMasterEntity, TMasterEntity>
		where TIMasterModel : IBaseModel, IHaveAParentBaseModel<TIMasterModel>
		where TIMasterEntity : IBase, IHaveAParentBase<TMasterEntity>
		where TMasterEntity : class, TIMasterEntity, new()
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AssociateChildrenWorkflowBase{TIMasterModel, TIMasterEntity, TMasterEntity}" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		protected AssociateChildrenWorkflowBase(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Get the list of objects off the master model object so we can actually get to and work with 'em.
		/// </summary>
		/// <param name="model"></param>
		/// <returns>List&lt;TIMasterModel&gt;.</returns>
		protected override List<TIMasterModel> GetModelObjectsList(TIMasterModel model)
		{
			return model.Children;
		}

		/// <summary>
		/// Examines the object model to ensure it's okay for insert into database
		/// </summary>
		/// <param name="model">The model.</param>
		/// <returns>System.Boolean.</returns>
		protected override bool ValidateObjectModelIsGoodForDatabase(TIMasterModel model)
		{
			return model != null && !string.IsNullOrWhiteSpace(model.CustomKey);
		}

		/// <summary>
		/// Gets the entity collection for types.
		/// </summary>
		/// <returns>System.Object.</returns>
		public override object GetEntityCollectionForTypes()
		{
			return AlternateContext.SalesOrderTypes;
		}

		/// <summary>
		/// Adds the object to objects list.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="newObject">The new object.</param>
		protected override void AddObjectToObjectsList(TIMasterEntity entity, TIMasterEntity newObject)
		{
			if (newObject == null) return;
			GetObjectsCollection(entity).Add((TMasterEntity)(object)newObject);
		}

		/// <summary>
		/// Initializes the object list if null.
		/// </summary>
		/// <param name="entity">The entity.</param>
		protected override void InitializeObjectListIfNull(TIMasterEntity entity)
		{
			if (GetObjectsCollection(entity) != null) return;
			entity.Children = new HashSet<TMasterEntity>();
		}

		/// <summary>
		/// Matches the object model with object entity.
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="entity">The entity.</param>
		/// <returns>System.Boolean.</returns>
		protected override bool MatchObjectModelWithObjectEntity(TIMasterModel model, TIMasterEntity entity)
		{
			return entity.CustomKey.Trim() == model.CustomKey.Trim();
		}

		/// <summary>
		/// Gets the objects collection.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>ICollection&lt;TIMasterEntity&gt;.</returns>
		protected override ICollection<TMasterEntity> GetObjectsCollection(TIMasterEntity entity)
		{
			return entity.Children;
		}

		/// <summary>
		/// Marks an object inactive
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="timestamp">The timestamp.</param>
		protected override void DeactivateObject(TIMasterEntity entity, System.DateTime timestamp)
		{
			entity.UpdatedDate = timestamp;
			entity.Active = false;
		}
	}
}
