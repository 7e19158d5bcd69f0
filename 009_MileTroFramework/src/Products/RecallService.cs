using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;
using System.Diagnostics.Contracts;

namespace MileTro.Framework.Products
{
  [Route("/Products/Recalls/", "POST", Summary = "Use to get recall notices")]
  public class GetRecallNotices : RecallNoticeSearchModel, IReturn<RecallNoticePagedResults> { }

  [Route("/Products/Recalls/Listing", "POST", Summary = "Use to get recall notices")]
  public class GetRecallNoticesAsListing : RecallNoticeSearchModel, IReturn<RecallNoticePagedResults> { }

  [Route("/Products/Recalls/Connect", "POST", Summary = "Use to get recall notices")]
  public class GetRecallNoticesForConnect : RecallNoticeSearchModel, IReturn<List<RecallNoticeModel>> { }

  [Route("/Products/Recall/{ID}", "GET", Summary = "GET Recall notice By ID")]
  public class GetRecallNotice : ImplementsID, IReturn<RecallNoticeModel> { }

  [Route("/Products/Recall/{Key}/Key/Exists", "GET", Summary = "Get Recall notice By Key's id or null of not present")]
  public class CheckRecallNoticeExistsByKey : ImplementsKey, IReturn<int?> { }

  [Route("/Products/Recall/{Key}/Key", "GET", Summary = "GET Recall notice By Key")]
  public class GetRecallNoticeByKey : ImplementsKey, IReturn<RecallNoticeModel> { }

  [Authenticate]
  [Route("/Products/Recall/Create", "POST", Summary = "Use to create a recall notice")]
  public class CreateRecallNotice : RecallNoticeModel, IReturn<RecallNoticeModel> { }

  [Authenticate]
  [Route("/Products/Recall/{ID}", "POST", Summary = "Use to update a recall notice")]
  public class UpdateRecallNotice : RecallNoticeModel, IReturn<RecallNoticeModel> { }

  [Authenticate]
  [Route("/Products/Recall/{ID}/Deactivate", "POST", Summary = "Use to remove a specific recall notice")]
  public class DeactivateRecallNotice : ImplementsID, IReturn<bool> { }

  public class RecallService : MileTroServiceBase
  {
    /// <summary>
    ///   Gets the full recall results
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public RecallNoticePagedResults Any(GetRecallNotices request)
    {
      return GetPagedResults(request, false);
    }

    /// <summary>
    ///   Gets the recall results as listing
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public RecallNoticePagedResults Any(GetRecallNoticesAsListing request)
    {
      return GetPagedResults(request, true);
    }

    /// <summary>
    /// Based on the search results
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public List<RecallNoticeModel> Any(GetRecallNoticesForConnect request)
    {
      return GetPagedResults(request, true).Results;
    }

    /// <summary>
    ///   Gets the recall notice.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public RecallNoticeModel Any(GetRecallNotice request)
    {
      return (RecallNoticeModel)Workflows.RecallNotices.Get(request.ID);
    }

    /// <summary>
    ///   Gets the recall notice by key.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public RecallNoticeModel Any(GetRecallNoticeByKey request)
    {
      return (RecallNoticeModel)Workflows.RecallNotices.Get(request.Key);
    }

    /// <summary>
    ///   Determines if recall notice exists by the key values.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public int? Any(CheckRecallNoticeExistsByKey request)
    {
      return Workflows.RecallNotices.CheckExistsByKey(request.Key);
    }

    /// <summary>
    ///   Creates a recall notice.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public RecallNoticeModel Any(CreateRecallNotice request)
    {
      return (RecallNoticeModel)Workflows.RecallNotices.Create(request);
    }

    /// <summary>
    ///   Updates a recall notice.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public RecallNoticeModel Any(UpdateRecallNotice request)
    {
      return (RecallNoticeModel)Workflows.RecallNotices.Update(request);
    }

    /// <summary>
    ///   Deactivates a recall notice.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public bool Any(DeactivateRecallNotice request)
    {
      return Workflows.RecallNotices.Deactivate(request.ID);
    }
  }
}
