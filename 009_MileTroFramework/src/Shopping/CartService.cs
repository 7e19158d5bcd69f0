using System.Collections.Generic;
using ServiceStack;
using MileTro.Models;

namespace MileTro.Framework.Shopping
{
    #region Current Cart

    /// <summary>
    /// Retrieves the cart of the current user.
    /// /Cart/Current
    /// </summary>
    [Route("/Cart/Current", HttpMethods.Get, Summary = "Use to get a specific cart")]
    public class GetCurrentCart : IReturn<CartModel>
    {
        [ApiMember(Name = "TypeName", Description = "Cart Type Name", ParameterType = "body", DataType = "string", IsRequired = false)]
        public string TypeName { get; set; }
    }

    #endregion Current Cart

    #region Current Cart Items

    /// <summary>
    /// Retrieves the items in the cart of the current user.
    /// /Cart/Current/Items/
    /// </summary>
    [Route("/Cart/Current/Items/", HttpMethods.Get, Summary = "Use to access all items in the cart for the current user")]
    public class GetCurrentCartItems : IReturn<List<CartItemSearchResultModel>>
    {
        [ApiMember(Name = "TypeName", Description = "Cart Type Name", ParameterType = "body", DataType = "string", IsRequired = false)]
        public string TypeName { get; set; }
    }

    #endregion Current Cart Items
}
