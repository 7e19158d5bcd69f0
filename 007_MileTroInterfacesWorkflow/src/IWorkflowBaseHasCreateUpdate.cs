using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
  /// <summary>
  /// IWorkflow for base interfaces
  /// </summary>
  /// <seealso cref="MileTro.Providers.IWorkflow" />
  /// <seealso cref="Interfaces.DataModel.IBase" />
  public interface IWorkflowBaseHasCreateUpdate<TIModel>
    where TIModel : IBaseModel
  {
    /// <summary>
    /// Performs a duplicate check on the passed model
    /// </summary>
    bool DuplicateCheck(TIModel model);

    /// <summary>
    /// Creates this instance.
    /// </summary>
    TIModel Create(TIModel model);

    /// <summary>
    /// Updates this instance.
    /// </summary>
    TIModel Update(TIModel model);
  }
}
