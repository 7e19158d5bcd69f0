using MileTro.Interfaces.DataModel;

namespace MileTro.Interfaces.Workflow
{
  /// <summary>
  /// IWorkflow for base interfaces
  /// </summary>
  /// <seealso cref="MileTro.Providers.IWorkflow" />
  /// <seealso cref="Interfaces.DataModel.IBase" />
  public interface IWorkflowBaseHasDelete
  {
    /// <summary>
    /// Deletes the specified instance by identifier
    /// </summary>
    bool Delete(int id);

    /// <summary>
    /// Deletes the specified instance by key
    /// </summary>
    bool Delete(string key);
  }
}
