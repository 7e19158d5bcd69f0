/*
 * Search filter for cart items by cart ID, session GUID or cart type name, each described to
 * ServiceStack's API metadata.
 */
using System;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
    public class CartItemSearchModel : BaseSearchModel, ICartItemSearchModel
    {
        [ApiMemberAttribute]
        public int? ShoppingCartID { get; set; }

        [ApiMemberAttribute]
        public Guid? CartSessionID { get; set; }

        [ApiMemberAttribute]
        public string CartTypeName { get; set; }
    }
}
