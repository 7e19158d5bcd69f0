/*
 * Generic workflow contract for sales collections that adds one sales-item mapping to the base
 * workflow operations. Its eleven type parameters tie an entity to its status, type, sales-item,
 * item-status, discount and attribute types. The constraints require parameterless constructors on
 * every one of these types except the interfaces and the discount.
 */
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using System;
using MileTro.Interfaces.DataModel;
using IStatusableBase = MileTro.Interfaces.DataModel.IStatusableBase;

namespace MileTro.Interfaces.Workflow
{
  /// <summary>
  /// This workflow interface is for INameableBase and above level entities, e.g. Works for INameableBase, SecurityBase, IBase
  /// </summary>
  /// <seealso cref="MileTro.Providers.IWorkflow" />
  /// <seealso cref="Interfaces.DataModel.INameableBase" />
  public interface IWorkflowForSalesCollectionBases<TIModel, TISearchModel, TIEntity, TEntity, TStatus, TType, in TISalesItem, in TSalesItem, TItemStatus, TDiscount, TAttribute> : IWorkflowForBases<TIModel, TISearchModel, TIEntity, TEntity>
    where TIModel : class, ISalesCollectionBaseModel
    where TISearchModel : class, ISalesCollectionBaseSearchModel
    where TIEntity : ISalesCollectionBase<TStatus, TType, TSalesItem, TDiscount, TAttribute>
    where TEntity : class, TIEntity, new()
    where TStatus : class, IStatusableBase, new()
    where TType : class, ITypableBase, new()
    where TISalesItem : ISalesItemBase<TItemStatus>
    where TSalesItem : class, TISalesItem, new()
    where TItemStatus : class, IStatusableBase, new()
    where TDiscount : IAppliedDiscountBase
    where TAttribute : class, IBase, new()
  {
    /// <summary>
    /// Turns a concrete sales item into its model. TSalesItem is declared `in`, so a workflow built
    /// for a base item type can stand in where one for a more derived item type is expected.
    /// </summary>
    Func<TSalesItem, ISalesItemBaseModel> MapSalesItemFromConcrete { get; }
  }
}
