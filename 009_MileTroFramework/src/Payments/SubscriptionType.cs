using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using MileTro.Models;
using MileTro.Workflow;

namespace MileTro.Framework.Payments
{
    #region Subscription Types

    #region Gets

    /// <summary>
    /// Use to get a list of subscription types as a listing only (for dropdowns)
    /// </summary>
    [Route("/Payments/SubscriptionTypes/Listing", "GET", Summary = "Use to get a list of subscription types as a listing only (for dropdowns)")]
    public class GetSubscriptionTypesAsListing : TypeSearchModel, IReturn<SubscriptionTypePagedResults>
    {
        // It uses the same search model as GetSubscriptionTypes
    }

    /// <summary>
    /// Use to get multiple subscription types
    /// </summary>
    [Authenticate("DalrafenConnectCredentialsAuthProvider")]
    [Route("/Payments/SubscriptionTypes/ForConnect", "POST", Summary = "Get All Accounts")]
    public class GetSubscriptionTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>>
    {
        // No additional criteria is required, as we simply are returning the entire List
    }

    /// <summary>
    /// Use to get a specific subscription type
    /// </summary>
    [Route("/Payments/SubscriptionType/{ID}", "GET", Summary = "Use to get a specific subscription type")]
    public class GetSubscriptionType : ImplementsID, IReturn<TypeModel>
    {
        // No additional criteria is required, the properties set above are all that is needed (ID)
    }

    /// <summary>
    /// Use to get a specific subscription type by the custom key
    /// </summary>
    [Route("/Payments/SubscriptionType/{Key}/Key", "GET", Summary = "Use to get a specific subscription type by the custom key")]
    public class GetSubscriptionTypeByKey : ImplementsKey, IReturn<TypeModel>
    {
        // No additional criteria is required, the properties set above are all that is needed (Key)
    }

    /// <summary>
    /// Use to check if a subscription type exists and return the ID
    /// </summary>
    [Route("/Payments/SubscriptionType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
    public class CheckSubscriptionTypeExistsByKey : ImplementsKey, IReturn<int?>
    {
        // No additional criteria is required, the properties set above are all that is needed (key)
    }

    #endregion

    #region Creates

    /// <summary>
    /// Use to create a new subscription type
    /// </summary>
    [Authenticate]
    [Route("/Payments/SubscriptionType/Create", "POST", Summary = "Use to create a new subscription type")]
    public class CreateSubscriptionType : TypeModel, IReturn<TypeModel>
    {
        // No additional criteria is required, the properties set above are all that is needed (name)
    }

    #endregion

    #region Updates

    /// <summary>
    /// Use to update a specific subscription type
    /// </summary>
    [Authenticate]
    [Route("/Payments/SubscriptionType/{ID}", "POST", Summary = "Use to create a new subscription type")]
    public class UpdateSubscriptionType : TypeModel, IReturn<TypeModel>
    {
        // No additional criteria is required, the properties set above are all that is needed (ID, name)
    }

    #endregion

    #region Deactivates

    /// <summary>
    /// Use to deactivate a specific subscription type from the system
    /// </summary>
    [Authenticate]
    [Route("/Payments/SubscriptionType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific subscription type from the system [Soft-Delete]")]
    public class DeactivateSubscriptionType : ImplementsID, IReturn<bool>
    {
        // No additional criteria is required, the properties set above are all that is needed (ID)
    }

    /// <summary>
    /// Use to deactivate a specific subscription type from the system
    /// </summary>
    [Authenticate]
    [Route("/Payments/SubscriptionType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific subscription type from the system [Soft-Delete]")]
    public class DeactivateSubscriptionTypeByKey : ImplementsKey, IReturn<bool>
    {
        // No additional criteria is required, the properties set above are all that is needed (Key)
    }

    #endregion

    #region Reactivates

    /// <summary>
    /// Use to reactivate a specific subscription types from the system
    /// </summary>
    [Authenticate]
    [Route("/Payments/SubscriptionType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific subscription type from the system [Restore from Soft-Delete]")]
    public class ReactivateSubscriptionType : ImplementsID, IReturn<bool>
    {
        // No additional criteria is required, the properties set above are all that is needed (ID)
    }

    /// <summary>
    /// Use to reactivate a specific subscription types from the system
    /// </summary>
    [Authenticate]
    [Route("/Payments/SubscriptionType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific subscription type from the system [Restore from Soft-Delete]")]
    public class ReactivateSubscriptionTypeByKey : ImplementsKey, IReturn<bool>
    {
        // No additional criteria is required, the properties set above are all that is needed (Key)
    }

    #endregion

    #region Deletes

    /// <summary>
    /// Use to delete a specific subscription types from the system
    /// </summary>
    [Authenticate]
    [Route("/Payments/SubscriptionType/{ID}/Delete", "POST", Summary = "Removes a specific subscription type from the system [Hard-Delete]")]
    public class DeleteSubscriptionType : ImplementsID, IReturn<bool>
    {
        // No additional criteria is required, the properties set above are all that is needed (ID)
    }

    /// <summary>
    /// Use to delete a specific subscription types from the system
    /// </summary>
    [Authenticate]
    [Route("/Payments/SubscriptionType/{Key}/Delete/Key", "POST", Summary = "Removed a specific subscription type from the system [Hard-Delete]")]
    public class DeleteSubscriptionTypeByKey : ImplementsKey, IReturn<bool>
    {
        // No additional criteria is required, the properties set above are all that is needed (Key)
    }

    #endregion

    #region Completion

    /// <summary>
    /// Results of getting subscription types
    /// </summary>
    public class SubscriptionTypePagedResults : PagedResults<TypeModel>
    {
        // No additional properties needed
    }

    /// <summary>
    /// Manages calls to the subscription type processes
    /// </summary>
    public class SubscriptionTypeService : MileTroServiceBase
    {
        /// <summary>
        /// Get paged results and put them in a page model
        /// </summary>
        /// <param name="request"></param>
        /// <param name="asListing"></param>
        /// <returns></returns>
        private SubscriptionTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
        {
            var rtn = new SubscriptionTypePagedResults();
            int totalPages;
            int totalCount;

            rtn.Results = Workflows.SubscriptionTypes.Search(request, asListing, out totalPages, out totalCount).Cast<TypeModel>().ToList();
            rtn.CurrentCount = rtn.Results.Count;
            rtn.CurrentPage = request.Paging?.StartIndex ?? 1;
            rtn.TotalPages = totalPages;
            rtn.TotalCount = totalCount;

            return rtn;
        }

        #region Gets

        /// <summary>
        /// GetSubscriptionTypeTypes
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SubscriptionTypePagedResults Any(GetSubscriptionTypes request)
        {
            return GetPagedResults(request, false);
        }

        /// <summary>
        /// GetSubscriptionTypeTypesAsListing
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SubscriptionTypePagedResults Any(GetSubscriptionTypesAsListing request)
        {
            return GetPagedResults(request, true);
        }

        /// <summary>
        /// Use to get a specific subscription type
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public TypeModel Any(GetSubscriptionType request)
        {
            return (TypeModel)Workflows.SubscriptionTypes.Get(request.ID);
        }

        /// <summary>
        /// Use to get a specific subscription type by the custom key
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public TypeModel Any(GetSubscriptionTypeByKey request)
        {
            return (TypeModel)Workflows.SubscriptionTypes.Get(request.Key);
        }

        /// <summary>
        /// Use to check if a subscription type exists and return the ID
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public int? Any(CheckSubscriptionTypeExistsByKey request)
        {
            return Workflows.SubscriptionTypes.CheckExistsByKey(request.Key);
        }

        #endregion

        #region Creates

        /// <summary>
        /// CreateSubscriptionType
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public TypeModel Any(CreateSubscriptionType request)
        {
            return (TypeModel)Workflows.SubscriptionTypes.Create(request);
        }

        #endregion

        #region Updates

        /// <summary>
        /// UpdateSubscriptionType
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public TypeModel Any(UpdateSubscriptionType request)
        {
            return (TypeModel)Workflows.SubscriptionTypes.Update(request);
        }

        #endregion

        #region Deactivates

        /// <summary>
        /// DeactivateSubscriptionType
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public bool Any(DeactivateSubscriptionType request)
        {
            return Workflows.SubscriptionTypes.Deactivate(request.ID);
        }

        /// <summary>
        /// Use to deactivate a specific subscription type from the system
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public bool Any(DeactivateSubscriptionTypeByKey request)
        {
            return Workflows.SubscriptionTypes.Deactivate(request.Key);
        }

        #endregion

        #region Reactivates

        /// <summary>
        /// ReactivateSubscriptionType
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public bool Any(ReactivateSubscriptionType request)
        {
            return Workflows.SubscriptionTypes.Reactivate(request.ID);
        }

        /// <summary>
        /// Use to reactivate a specific subscription type from the system
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public bool Any(ReactivateSubscriptionTypeByKey request)
        {
            return Workflows.SubscriptionTypes.Reactivate(request.Key);
        }

        #endregion

        #region Deletes

        /// <summary>
        /// DeleteSubscriptionType
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public bool Any(DeleteSubscriptionType request)
        {
            return Workflows.SubscriptionTypes.Delete(request.ID);
        }

        /// <summary>
        /// Use to delete a specific subscription type from the system
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public bool Any(DeleteSubscriptionTypeByKey request)
        {
            return Workflows.SubscriptionTypes.Delete(request.Key);
        }

        #endregion
    }
    #endregion

    #endregion
}
