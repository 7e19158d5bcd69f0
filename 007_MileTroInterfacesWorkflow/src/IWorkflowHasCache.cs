using System;
using System.Collections.Generic;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
  /// <summary>
  /// IWorkflow for cache based bases, adds a cache to IWorkflowForBase.
  /// </summary>
  public interface IWorkflowHasCache<TIModel>
  {
    /// <summary>
    /// Sets the cache timestamp.
    /// </summary>
    /// <param name="newTime">The new time.</param>
    void SetCacheTime(DateTime? newTime);

    /// <summary>
    /// Gets the cache timestamp.
    /// </summary>
    /// <value>
    /// The get cache time.
    /// </value>
    DateTime? GetCacheTime { get; }

    /// <summary>
    /// Clears the cache.
    /// </summary>
    void ClearCache();

    /// <summary>
    /// Gets the cache.
    /// </summary>
    /// <value>
    /// The cache.
    /// </value>
    List<TIModel> Cache { get; }
  }
}
