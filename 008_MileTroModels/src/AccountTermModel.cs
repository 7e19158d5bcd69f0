/*
 * Payment terms tied to an account: discount and due-day counts, which amounts the discount is
 * calculated on, grace-period and tax flags, and the owning account with its key. Most flags and
 * counts are nullable, so an unset value stays distinct from false or zero.
 */
using MileTro.Interfaces.Models;
using System;

namespace MileTro.Models
{
    public class AccountTermModel : NameableBaseModel, IAccountTermModel
    {
        public System.Guid Uid { get; set; }

        public Nullable<int> DaysDiscountAvailable { get; set; }

        public Nullable<int> DaysUntilDue { get; set; }

        public string DiscountCalculation { get; set; }

        public string DiscountDateBasedOn { get; set; }

        public string DueDateBasedOn { get; set; }

        public Nullable<bool> IsDiscountCalculatedOnFreight { get; set; }

        public Nullable<bool> IsDiscountCalculatedOnMiscellaneous { get; set; }

        public Nullable<bool> IsDiscountCalculatedOnSalePurchase { get; set; }

        public Nullable<bool> IsDiscountCalculatedOnTax { get; set; }

        public Nullable<bool> IsDiscountCalculatedOnTradeDiscount { get; set; }

        public string ModifiedBy { get; set; }

        public Nullable<bool> UseGracePeriods { get; set; }

        public Nullable<bool> UseValueAddedTax { get; set; }

        public AccountModel Account { get; set; }
        /// <summary>
        /// The interface setter casts to AccountModel, so null is stored as null, but another
        /// IAccountModel implementation throws InvalidCastException.
        /// </summary>
        IAccountModel IAccountTermModel.Account { get { return Account; } set { Account = (AccountModel)value; } }
        public string AccountKey { get; set; }
    }
}
