namespace MileTro.Framework.Contacts
{
    using ServiceStack;
    using Auth;

    /// <summary>
    /// Get the current user associated with the logged in instance
    /// </summary>
    [Route("/CurrentDnnUser/", "GET", Summary = "Use to get the currently logged in user details")]
    public class GetCurrentDnnUser : IReturn<CMSAuthUserSession> { }
}
