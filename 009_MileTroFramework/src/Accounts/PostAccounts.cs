namespace MileTro.Framework.Accounts
{
	using ServiceStack;
	using MileTro.Models;

	#region "INSERT BLOCKS"
	/// <summary>
	/// The service contract to insert a new result.
	/// </summary>
	[Route("/Account/Create", "POST", Summary = "Use to create a new account")]
	public class CreateAccount : AccountModel, IReturn<AccountModel> { }
	#endregion


	#region "UPDATE BLOCKS"
	/// <summary>
	/// The service contract to update an existing result.
	/// </summary>
	[Authenticate]
	[Route("/Account/{ID}", "POST", Summary = "Use to update a specific account")]
	public class UpdateAccount : AccountModel, IReturn<AccountModel> { }
	#endregion


	#region "DEACTIVATE BLOCKS"
	/// <summary>
	/// The service contract to deactivate an existing result.
	/// </summary>
	[Authenticate]
	[Route("/Account/{ID}/Deactivate", "POST", Summary = "Deactivates a specific account")]
	public class DeactivateAccount : ImplementsID, IReturn<bool> { }

    /// <summary>
    /// The service contract to deactivate an existing result by key.
    /// </summary>
    [Authenticate]
    [Route("/Account/{Key}/Deactivate/Key", "POST", Summary = "Deactivates a specific account")]
    public class DeactivateAccountByKey : ImplementsKey, IReturn<bool> { }
    #endregion


    #region "REACTIVATE BLOCKS"
    /// <summary>
    /// The service contract to reactivate an existing result.
    /// </summary>
    [Authenticate]
	[Route("/Account/{ID}/Reactivate", "POST", Summary = "Reactivates a specific account")]
	public class ReactivateAccount : ImplementsID, IReturn<bool> { }

    /// <summary>
    /// The service contract to reactivate an existing result by key.
    /// </summary>
    [Authenticate]
    [Route("/Account/{Key}/Reactivate/Key", "POST", Summary = "Reactivates a specific account")]
    public class ReactivateAccountByKey : ImplementsKey, IReturn<bool> { }
    #endregion


    #region "DELETE BLOCKS"
    /// <summary>
    /// The service contract to delte an existing result.
    /// </summary>
    [Authenticate]
	[Route("/Account/{ID}/Delete", "POST", Summary = "Deletes a specific account")]
	public class DeleteAccount : ImplementsID, IReturn<bool> { }

    /// <summary>
    /// The service contract to delte an existing result by key.
    /// </summary>
    [Authenticate]
    [Route("/Account/{Key}/Delete/Key", "POST", Summary = "Deletes a specific account")]
    public class DeleteAccountByKey : ImplementsKey, IReturn<bool> { }
    #endregion


    /// <summary>
    /// The service contract to synchronize an existing result by key.
    /// </summary>
    [Route("/Account/Sync/{Key}", "POST", Summary = "Tells the system to synchronize an account based on it's third party system key.")]
    public class SyncAccountByKey : ImplementsKey, IReturn<bool> { }
}
