namespace MileTro.Framework.Contacts
{
    using ServiceStack;
    using DataModel;

    /// <summary>
    /// This request DTO shows how to setup a service to delete a specific user
    /// </summary>
    [Authenticate]
    [RouteAttribute("/User/{ID}/Delete", "POST", Summary = "Use to Delete a user")]
    public class DeleteUser : ImplementsID, IReturn<bool> { }
}
