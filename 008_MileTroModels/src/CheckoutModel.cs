/*
 * Request body for checkout, carrying the cart session, account, billing and shipping contacts,
 * delivery choices and payment details, each described to ServiceStack's API metadata through
 * ApiMember. ToPaymentModel reads only the card number, CVV and expiry from it. The explicit
 * ICheckoutModel Billing and Shipping members wrap the concrete ContactModel properties, so both
 * views share one backing value.
 */
using System;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
    public class CheckoutModel : BaseModel, ICheckoutModel
    {
        #region Base Properties

        /// <summary>
        /// A Guid, the same type as CartModel.SessionID, not a numeric cart key.
        /// </summary>
        [ApiMemberAttribute(Name = "CartID", Description = "Cart Session ID", ParameterType = "body", DataType = "Guid?", IsRequired = true)]
        public Guid? CartID { get; set; }

        /// <summary>
        /// Being a bool, it reads false when omitted from the body.
        /// </summary>
        [ApiMemberAttribute(Name = "IsNewAccount", Description = "Is New Account", ParameterType = "body", DataType = "bool", IsRequired = true)]
        public bool IsNewAccount { get; set; }

        [ApiMemberAttribute(Name = "Username", Description = "Account Username", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string Username { get; set; }

        [ApiMemberAttribute(Name = "Password", Description = "Account Password", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string Password { get; set; }

        [ApiMemberAttribute(Name = "ExternalUserID", Description = "Account ExternalUser ID", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string ExternalUserID { get; set; }

        [ApiMemberAttribute(Name = "Billing", Description = "Billing Information", ParameterType = "body", DataType = "ContactModel", IsRequired = true)]
        public ContactModel Billing { get; set; }

        /// <summary>
        /// Hands out the same ContactModel instance; the setter stores null as null and throws
        /// InvalidCastException for any other IContactModel type.
        /// </summary>
        IContactModel ICheckoutModel.Billing
        {
            get { return Billing; }
            set { Billing = (ContactModel)value; }
        }

        [ApiMemberAttribute(Name = "Shipping", Description = "Shipping Information", ParameterType = "body", DataType = "ContactModel", IsRequired = true)]
        public ContactModel Shipping { get; set; }

        /// <summary>
        /// Same pattern as Billing: one backing property serves both the concrete and interface
        /// views.
        /// </summary>
        IContactModel ICheckoutModel.Shipping
        {
            get { return Shipping; }
            set { Shipping = (ContactModel)value; }
        }

        /// <summary>
        /// Only a flag; nothing here copies Billing into Shipping when it is true.
        /// </summary>
        [ApiMemberAttribute(Name = "IsSameAsBilling", Description = "Is Same As Billing", ParameterType = "body", DataType = "bool", IsRequired = true)]
        public bool IsSameAsBilling { get; set; }

        /// <summary>
        /// Country, State and ZipCode sit beside the contact models; nothing here keeps them in
        /// step with Billing or Shipping.
        /// </summary>
        [ApiMemberAttribute(Name = "Country", Description = "Country", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string Country { get; set; }

        [ApiMemberAttribute(Name = "State", Description = "State", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string State { get; set; }

        [ApiMemberAttribute(Name = "ZipCode", Description = "Zip Code", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string ZipCode { get; set; }

        /// <summary>
        /// Kept as text; no parsing or format check happens here.
        /// </summary>
        [ApiMemberAttribute(Name = "Date", Description = "Date", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string Date { get; set; }

        [ApiMemberAttribute(Name = "Delivery", Description = "Delivery", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string Delivery { get; set; }

        [ApiMemberAttribute(Name = "DeliveryType", Description = "Delivery Type", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string DeliveryType { get; set; }

        [ApiMemberAttribute(Name = "SpecialInstructions", Description = "Special Instructions", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string SpecialInstructions { get; set; }

        [ApiMemberAttribute(Name = "PaymentStyle", Description = "PO Number", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string PaymentStyle { get; set; }

        [ApiMemberAttribute(Name = "PurchaseOrder", Description = "Payment Style", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string PurchaseOrder { get; set; }

        /// <summary>
        /// ToPaymentModel does not copy CardType.
        /// </summary>
        [ApiMemberAttribute(Name = "CardType", Description = "Card Type", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string CardType { get; set; }

        /// <summary>
        /// Copied by ToPaymentModel into the payment model together with CVV and expiry.
        /// </summary>
        [ApiMemberAttribute(Name = "CardNumber", Description = "Card Number", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string CardNumber { get; set; }

        [ApiMemberAttribute(Name = "CVV", Description = "CVV", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string CVV { get; set; }

        /// <summary>
        /// Nullable, so a missing expiry arrives as null and ToPaymentModel copies that null as is.
        /// </summary>
        [ApiMemberAttribute(Name = "ExpirationMonth", Description = "Expiration Month", ParameterType = "body", DataType = "int?", IsRequired = true)]
        public int? ExpirationMonth { get; set; }

        [ApiMemberAttribute(Name = "ExpirationYear", Description = "Expiration Year", ParameterType = "body", DataType = "int?", IsRequired = true)]
        public int? ExpirationYear { get; set; }

        /// <summary>
        /// These gateway settings travel in the request body; ToPaymentModel copies none of them.
        /// </summary>
        [ApiMemberAttribute(Name = "PaymentGatewayProvider", Description = "Payment Gateway Provider", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string PaymentGatewayProvider { get; set; }

        [ApiMemberAttribute(Name = "PaymentLogin", Description = "Payment Gateway Login", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string PaymentLogin { get; set; }

        [ApiMemberAttribute(Name = "TransactionKey", Description = "Payment Gateway Transaction Key", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string TransactionKey { get; set; }

        [ApiMemberAttribute(Name = "TestMode", Description = "Payment Gateway Test Mode", ParameterType = "body", DataType = "bool", IsRequired = true)]
        public bool TestMode { get; set; }

        /// <summary>
        /// ToPaymentModel copies neither Token nor the wallet fields.
        /// </summary>
        [ApiMemberAttribute(Name = "Token", Description = "Payment Gateway Test Mode", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string Token { get; set; }
        
        [ApiMemberAttribute(Name = "WalletID", Description = "Payment Gateway Test Mode", ParameterType = "body", DataType = "int?", IsRequired = true)]
        public int? WalletID { get; set; }
        [ApiMemberAttribute(Name = "WalletToken", Description = "Payment Gateway Test Mode", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string WalletToken { get; set; }

        #endregion
    }
}
