namespace MileTro.Framework.Contacts
{
    using ServiceStack;
    using DataModel;

    /// <summary>
    /// This request DTO shows how to setup a service to delete a specific user
    /// </summary>
    [Authenticate]
    [RouteAttribute("/User/{Key}/Delete/Key", "POST", Summary = "Use to Delete a user")]
    public class DeleteUserByKey : ImplementsKey, IReturn<bool> { }
}
