using System.Collections.Generic;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
  /// <summary>
  /// IWorkflow for base interfaces
  /// </summary>
  /// <seealso cref="MileTro.Providers.IWorkflow" />
  /// <seealso cref="Interfaces.DataModel.IBase" />
  public interface IWorkflowBaseHasGet<TIModel, TISearchModel>
    where TIModel : IBaseModel
  {
    /// <summary>
    /// Gets the specified instance by identifier.
    /// </summary>
    /// <param name="id">The identifier.</param>
    TIModel Get(int id);

    /// <summary>
    /// Gets the specified instance by key.
    /// </summary>
    /// <param name="key">The unique key.</param>
    TIModel Get(string key);

    /// <summary>
    /// Checks the existence of the specified instance by key.
    /// </summary>
    /// <param name="key">The unique key.</param>
    int? CheckExistsByKey(string key);

    /// <summary>
    /// Checks the existence of the specified instance by identifier.
    /// </summary>
    /// <param name="id">The identifier.</param>
    int? CheckExistsByID(int id);

    /// <summary>
    /// Resolves the specified instance by identifier, if not found, then a new item is created and assigned/saved to DB.
    /// </summary>
    TIModel Resolve(int? id, string key);

    /// <summary>
    /// Gets all items.
    /// </summary>
    List<TIModel> Search(TISearchModel search, bool asListing, out int totalPages, out int totalCount);
  }
}
