/*
 * Builds HTML emails for orders, invoices, receipts, user registration and approval, and
 * invitations, then hands each one to an SmtpClient. Every public method follows the same path: it
 * downloads a template over HTTP from the configured site root plus a configured path, then fills
 * From, To and Subject from appSettings. It then swaps {{...}} placeholders for values and sends
 * the message, either synchronously or with SendAsync, whose completion is routed to
 * ClientSendCompleted. Order and invoice data come from the injected workflowsController.
 * Placeholder filling for order emails is shared through ReplaceValues, with an encoding delegate
 * that leaves subjects raw and HTML-encodes bodies. An email-testing appSetting redirects several
 * customer-facing messages to a configured distribution list plus a BCC address.
 */
using System;
using MileTro.Interfaces.Models;
using System.Configuration;
using System.Net;
using System.Net.Mail;
using MileTro.Interfaces.Workflow;
using System.Linq;
using System.ComponentModel;
using System.Globalization;

namespace MileTro.Controller
{
    /// <summary>
    /// Encapsulates sendings notifications like emails or text messages
    /// </summary>
    public class NotificationController
    {
        /// <summary>
        /// Source of sales orders and sales invoices for every order-based email; assigned once in
        /// the constructor and only read afterwards.
        /// </summary>
        private readonly IWorkflowsController workflowsController;

        /// <summary>
        /// Stores the controller without a null check, so a null argument only surfaces as a
        /// NullReferenceException when a method first looks up an order.
        /// </summary>
        public NotificationController(IWorkflowsController workflowsController)
        {
            this.workflowsController = workflowsController;
        }

        /// <summary>
        /// Used to catch errors in email sending
        /// </summary>
        /// <param name="sender">The sender (the email and all)</param>
        /// <param name="e">The event</param>
        /// <returns>Void</returns>
        private static void ClientSendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Completion handler for the SendAsync calls below. It runs after the public Send...
            // method has already returned, so anything thrown here is not seen by that method's
            // caller or by the try/catch in SendReceiptNotification. A cancelled send is turned
            // into a generic exception.
            if (e.Cancelled)
            {
                throw new Exception("Email was cancelled");
            }

            if (e.Error != null)
            {
                // Rethrows the SMTP failure object itself, so its original type and message are
                // kept.
                throw e.Error;
            }
        }

        /// <summary>
        /// Subject variant: passes an identity function as the encoder, because subjects are plain
        /// text and HTML entities would show literally.
        /// </summary>
        private static string ReplaceValues(string body, ISalesOrderModel order, string firstName, string lastName, string transactionID, string shippingMethod)
        {
            return ReplaceValues(body, order, firstName, lastName, transactionID, shippingMethod, value => value);
        }

        /// <summary>
        /// Body variant: every caller-supplied text value is HTML-encoded before insertion, so a
        /// name such as "Smith &amp; Co" becomes "Smith &amp;amp; Co" in the HTML body.
        /// </summary>
        private static string ReplaceHtmlValues(string body, ISalesOrderModel order, string firstName, string lastName, string transactionID, string shippingMethod)
        {
            return ReplaceValues(body, order, firstName, lastName, transactionID, shippingMethod, WebUtility.HtmlEncode);
        }

        /// <summary>
        /// Shared placeholder filler. Each string.Replace swaps every occurrence of a token, and
        /// tokens absent from the template are simply left as they are. Text values go through the
        /// given encoder, while numeric ones are formatted directly.
        /// </summary>
        private static string ReplaceValues(string body, ISalesOrderModel order, string firstName, string lastName, string transactionID, string shippingMethod, Func<string, string> encode)
        {
            // Replace throws ArgumentNullException only for a null old value, so a null firstName
            // just removes the token; the encoder must accept null, which WebUtility.HtmlEncode
            // does.
            body = body.Replace("{{FirstName}}", encode(firstName));
            body = body.Replace("{{LastName}}", encode(lastName));
            // The company name comes straight from config and is not passed through the encoder,
            // so any markup in that setting reaches the HTML body unchanged.
            body = body.Replace("{{CompanyName}}", ConfigurationManager.AppSettings["SystemValues.Checkout.Confirmation.CompanyName"]);
            // The registration path passes a null order. Only FirstName, LastName and CompanyName
            // are filled then, and every order token stays in the text verbatim.
            if (order == null)
                return body;
            // The numeric ID needs no encoding.
            body = body.Replace("{{ID}}", order.ID.ToString());
            body = body.Replace("{{ShippingMethod}}", encode(shippingMethod));
            body = body.Replace("{{PurchaseOrderID}}", encode(order.PurchaseOrderNumber));
            body = body.Replace("{{TransactionID}}", encode(transactionID));
            // "C2" uses the current thread culture; under en-US a total of 1234.5 becomes
            // "$1,234.50".
            body = body.Replace("{{OrderTotal}}", order.Totals.Total.ToString("C2"));

            // The billing block runs only when a billing contact exists. Once it does, its Address
            // is dereferenced directly, so that contact must carry a non-null Address.
            if (order.BillingContact != null)
            {
                body = body.Replace("{{BillingName}}", encode(order.BillingContact.FirstName + " " + order.BillingContact.LastName));
                body = body.Replace("{{BillingCompany}}", encode(order.BillingContact.FullName));
                body = body.Replace("{{BillingEmail}}", encode(order.BillingContact.Email1));
                body = body.Replace("{{BillingPhone}}", encode(order.BillingContact.Phone1));
                // Parts are joined with single spaces and one comma; for example, Street1 "1 Main
                // St", Street2 empty, City "Springfield", RegionName "OH" and PostalCode "43004"
                // gives "1 Main St  Springfield, OH 43004", with a double space where Street2 was
                // empty.
                body = body.Replace("{{BillingAddress}}", encode(string.Format("{0} {1} {2}, {3} {4}", order.BillingContact.Address.Street1, order.BillingContact.Address.Street2, order.BillingContact.Address.City, order.BillingContact.Address.RegionName, order.BillingContact.Address.PostalCode)));
            }
            // The shipping block mirrors the billing block, with the same requirement that a
            // present contact has an Address.
            if (order.ShippingContact != null)
            {
                body = body.Replace("{{ShippingName}}", encode(order.ShippingContact.FirstName + " " + order.ShippingContact.LastName));
                body = body.Replace("{{ShippingCompany}}", encode(order.ShippingContact.FirstName));
                body = body.Replace("{{ShippingEmail}}", encode(order.ShippingContact.Email1));
                body = body.Replace("{{ShippingPhone}}", encode(order.ShippingContact.Phone1));
                body = body.Replace("{{ShipToAddress}}", encode(string.Format("{0} {1} {2}, {3} {4}", order.ShippingContact.Address.Street1, order.ShippingContact.Address.Street2, order.ShippingContact.Address.City, order.ShippingContact.Address.RegionName, order.ShippingContact.Address.PostalCode)));
            }
            return body;
        }

        /// <summary>
        /// Customer order confirmation. It returns silently when the address is blank; otherwise it
        /// builds the item table with download links and sends asynchronously, so failures after
        /// the hand-off appear only in ClientSendCompleted.
        /// </summary>
        public void SendSalesOrderConfirmation(string email, string firstName, string lastName, int orderID, string transactionID, string purchaseOrderID)
        {
            if (string.IsNullOrWhiteSpace(email))
                return;

            // The message is created outside the using block so it outlives the WebClient, which
            // is disposed before the SMTP send.
            var mail = new MailMessage();
            using (WebClient wc = new WebClient())
            {
                // The two settings are concatenated with no separator, so one of them must supply
                // the slash. A failed download throws WebException out of this method before
                // anything is sent.
                string body = wc.DownloadString(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings["SystemValues.Checkout.Confirmation.BodyTemplatePath"]);

                // MailAddress throws if the setting is missing or not a valid address, which
                // aborts the send.
                mail.From = new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.Confirmation.From"]);

                //Setup the client for email sending
                string emailTest = ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.Activated"];
                // Whitespace-only or missing values mean test mode is off. Otherwise
                // Convert.ToBoolean accepts "true"/"false" in any case and throws FormatException
                // on anything else.
                if (!string.IsNullOrWhiteSpace(emailTest) && Convert.ToBoolean(emailTest))
                {
                    // In test mode the customer's address is not used at all; the message goes
                    // only to the distribution list, plus the BCC address.
                    mail.To.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.DistributionList"]));
                    mail.Bcc.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.DistributionListDalrafenBCC"]));
                }
                else
                {
                    mail.To.Add(new MailAddress(email));
                }

                // The subject still contains raw placeholders at this point; they are filled at
                // the ReplaceValues call further down, once the order is loaded.
                mail.Subject = ConfigurationManager.AppSettings["SystemValues.Checkout.Confirmation.Subject"];

                // There is no null check on the lookup, so an unknown orderID fails with
                // NullReferenceException at the SalesItems access below.
                var order = workflowsController.SalesOrders.Get(orderID);

                // Takes the first item whose carrier method name is non-blank. The text becomes
                // "CarrierName, MethodName", for example "Freight Co, Overnight", or empty when no
                // item qualifies. The carrier name itself may still be blank here.
                var item = order.SalesItems.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.ShippingCarrierMethodName));
                string shippingMethod = item == null ? string.Empty : string.Format("{0}, {1}", item.ShippingCarrierName, item.ShippingCarrierMethodName);

                // Four-column header; the fourth column holds the per-item download links built
                // below.
                string itemStr = @"<table><thead><tr><td>Name</td><td>Quantity</td><td>Price</td><td>Download(s)</td></tr></thead><tbody>";

                // The site root is reused as the prefix of every download link.
                string URL = ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"];

                foreach (var i in order.SalesItems)
                {
                    string panelStr = "";

                    // Items with a null or empty download list get an empty cell.
                    if (i.ProductDownloads != null && i.ProductDownloads.Any())
                    {
                        foreach (var file in i.ProductDownloads)
                        {
                            // Each link is the site root followed by "images/product/document" and
                            // the encoded file value, so a value of 12 yields a link ending in
                            // "document12". The root must therefore end with a slash.
                            panelStr += string.Format("<a href=\"{0}images/product/document{1}\">Click to download</a></br>", URL, WebUtility.HtmlEncode(Convert.ToString(file)));
                        }
                    }

                    // Only the product name is encoded; quantity and ExtendedPrice use their
                    // default ToString, so the price here has no currency symbol or fixed
                    // decimals.
                    itemStr += string.Format("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td></tr>", WebUtility.HtmlEncode(i.ProductName), i.Quantity, i.ExtendedPrice, panelStr);
                }
                itemStr += "</tbody></table>";

                // The subject uses the unencoded variant, so names appear without HTML entities.
                mail.Subject = ReplaceValues(mail.Subject, order, firstName, lastName, transactionID, shippingMethod);

                // The body uses the encoding variant, because it is sent as HTML.
                body = ReplaceHtmlValues(body, order, firstName, lastName, transactionID, shippingMethod);

                // The item table is inserted after the other tokens and is not encoded, so its
                // markup renders as a table.
                body = body.Replace("{{PurchaseDetails}}", itemStr);

                // Without this flag the template and table markup would be delivered as plain
                // text.
                mail.IsBodyHtml = true;
                mail.Body = body;
            }

            //setup Smtp client and attach info to the mail
            var client = new SmtpClient();

            // The handler is attached before SendAsync, so a completion that finishes quickly is
            // still observed.
            client.SendCompleted += ClientSendCompleted;
            // SendAsync returns immediately. The default SmtpClient constructor takes host, port
            // and credentials from the application's mail settings configuration.
            client.SendAsync(mail, null);
        }

        /// <summary>
        /// Registration notice. The user is consulted only for the blank-email check, and the
        /// message goes to the fixed address below rather than to the user. A null user or Contact
        /// throws NullReferenceException.
        /// </summary>
        public void SendRegistrationNotification(string templateName, IUserModel user)
        {
            if (string.IsNullOrWhiteSpace(user.Contact.Email1))
                return;

            var mail = new MailMessage();
            // A hard-coded recipient; it is not affected by the email-testing setting.
            var salesAssociate = "sales.associate@shop.example";
            using (WebClient wc = new WebClient())
            {
                // Config keys are built from templateName; for example, "Registration" reads
                // "SystemValues.Checkout.Registration.BodyTemplatePath", and the From and Subject
                // keys follow the same pattern.
                var bodyPath = string.Format("SystemValues.Checkout.{0}.BodyTemplatePath", templateName);
                string body = wc.DownloadString(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings[bodyPath]);

                var userFrom = string.Format("SystemValues.Checkout.{0}.From", templateName);
                mail.From = new MailAddress(ConfigurationManager.AppSettings[userFrom]);
                mail.To.Add(new MailAddress(salesAssociate));
                var userSubject = string.Format("SystemValues.Checkout.{0}.Subject", templateName);
                mail.Subject = ConfigurationManager.AppSettings[userSubject];

                // With a null order and empty names, only CompanyName gets a real value; FirstName
                // and LastName tokens are removed.
                mail.Subject = ReplaceValues(mail.Subject, null, string.Empty, string.Empty, string.Empty, string.Empty);
                body = ReplaceValues(body, null, string.Empty, string.Empty, string.Empty, string.Empty);

                mail.IsBodyHtml = true;
                mail.Body = body;
            }

            //setup Smtp client and attach info to the mail
            var client = new SmtpClient();
            // A synchronous send, so SMTP failures throw straight to the caller.
            client.Send(mail);
        }

        /// <summary>
        /// Order notification whose recipient comes from a templateName-based "To" setting. It
        /// returns quietly when the order does not exist or the setting is blank, and it has no
        /// test-mode redirect.
        /// </summary>
        public void SendSalesOrderNotification(string templateName, int salesOrderID)
        {
            var salesOrder = workflowsController.SalesOrders.Get(salesOrderID);
            
            if(salesOrder == null)
                return;

            // The order's TrackingNumber fills the {{TransactionID}} token.
            var transactionID = salesOrder.TrackingNumber;

            // For example, templateName "Approval" reads "SystemValues.Checkout.Approval.To".
            var to = ConfigurationManager.AppSettings[string.Format("SystemValues.Checkout.{0}.To", templateName)];
            if (string.IsNullOrWhiteSpace(to))
                return;

            var mail = new MailMessage();
            using (WebClient wc = new WebClient())
            {
                var bodyPath = string.Format("SystemValues.Checkout.{0}.BodyTemplatePath", templateName);
                string body = wc.DownloadString(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings[bodyPath]);


                var userFrom = string.Format("SystemValues.Checkout.{0}.From", templateName);
                mail.From = new MailAddress(ConfigurationManager.AppSettings[userFrom]);
                mail.To.Add(new MailAddress(to));
                var userSubject = string.Format("SystemValues.Checkout.{0}.Subject", templateName);
                mail.Subject = ConfigurationManager.AppSettings[userSubject];

                // The seed string is the table header, and each item appends one row. The price
                // follows a literal "$" and uses default ToString, unlike the C2-formatted
                // {{OrderTotal}}.
                var itemStr = salesOrder.SalesItems.Aggregate(@"<table><thead><tr><td>Name</td><td>Quantity</td><td>Price</td></tr></thead><tbody>", (current, item) => string.Format("{0}<tr><td>{1}</td><td>{2}</td><td>${3}</td></tr>", current, WebUtility.HtmlEncode(item.ProductName), item.Quantity, item.ExtendedPrice));
                itemStr += "</tbody></table>";

                // This variant requires both the carrier name and the method name to be non-blank,
                // so it never produces ", Method".
                var shippedItem = salesOrder.SalesItems.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.ShippingCarrierMethodName) && !string.IsNullOrWhiteSpace(x.ShippingCarrierName));
                string shippingMethod = shippedItem == null ? string.Empty : string.Format("{0}, {1}", shippedItem.ShippingCarrierName, shippedItem.ShippingCarrierMethodName);

                ReplaceValues(mail.Subject, salesOrder, string.Empty, string.Empty, transactionID, shippingMethod);

                ReplaceValues(body, salesOrder, string.Empty, string.Empty, transactionID, shippingMethod);

                // BillingContact is dereferenced here for the names, so the order must have a
                // billing contact even though ReplaceValues itself tolerates its absence.
                mail.Subject = ReplaceValues(mail.Subject, salesOrder, salesOrder.BillingContact.FirstName, salesOrder.BillingContact.LastName, transactionID, shippingMethod);

                body = ReplaceHtmlValues(body, salesOrder, salesOrder.BillingContact.FirstName, salesOrder.BillingContact.LastName, transactionID, shippingMethod);

                // The raw table is inserted after encoding, as in the confirmation email.
                body = body.Replace("{{PurchaseDetails}}", itemStr);

                // UserID is nullable (see .Value in SendUserApprovalNotification); concatenating a
                // null one yields "ID=" with nothing after it instead of throwing.
                var validationLink = ConfigurationManager.AppSettings["SystemValues.SiteRootUrlSSL"] + "/user-confirmation?Token=" + ConfigurationManager.AppSettings["SystemValues.User.Approval.Token"] + "&ID=" + salesOrder.UserID;
                body = body.Replace("{{ValidationLink}}", validationLink);
                // The rejection link targets the API route, while the validation link above
                // targets the user-confirmation page.
                var rejectionLink = ConfigurationManager.AppSettings["SystemValues.SiteRootUrlSSL"] + "/DesktopModules/MileTro/API/User/Reject?Token=" + ConfigurationManager.AppSettings["SystemValues.User.Approval.Token"] + "&ID=" + salesOrder.UserID;
                body = body.Replace("{{RejectionLink}}", rejectionLink);

                mail.IsBodyHtml = true;
                mail.Body = body;
            }

            //setup Smtp client and attach info to the mail
            var client = new SmtpClient();
            // A synchronous send, so exceptions reach the caller.
            client.Send(mail);
        }

        /// <summary>
        /// Internal staff notice for a new order. It returns when the Notification.To setting is
        /// blank; otherwise the test-mode setting can redirect it like the customer emails.
        /// </summary>
        public void SendSalesOrderInternalNotification(int orderID, string transactionID, string purchaseOrderID)
        {
            var to = ConfigurationManager.AppSettings["SystemValues.Checkout.Notification.To"];
            if (string.IsNullOrWhiteSpace(to))
                return;

            var mail = new MailMessage();
            using (WebClient wc = new WebClient())
            {
                string body = wc.DownloadString(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings["SystemValues.Checkout.Notification.BodyTemplatePath"]);


                mail.From = new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.Notification.From"]);

                //Setup the client for email sending
                string emailTest = ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.Activated"];
                // Convert.ToBoolean returns false for a null string, so a missing setting means
                // test mode is off; an empty string is excluded first because it would throw
                // FormatException.
                if (emailTest != "" && Convert.ToBoolean(emailTest))
                {
                    mail.To.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.DistributionList"]));
                    mail.Bcc.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.DistributionListDalrafenBCC"]));
                }
                else
                {
                    mail.To.Add(new MailAddress(to));
                }
                mail.Subject = ConfigurationManager.AppSettings["SystemValues.Checkout.Notification.Subject"];


                // The order is loaded only after the header fields are set; a missing order throws
                // at SalesItems.
                var order = workflowsController.SalesOrders.Get(orderID);

                // Same three-column table as the order notification, with a "$"-prefixed
                // default-format price.
                var itemStr = order.SalesItems.Aggregate(@"<table><thead><tr><td>Name</td><td>Quantity</td><td>Price</td></tr></thead><tbody>", (current, item) => string.Format("{0}<tr><td>{1}</td><td>{2}</td><td>${3}</td></tr>", current, WebUtility.HtmlEncode(item.ProductName), item.Quantity, item.ExtendedPrice));
                itemStr += "</tbody></table>";

                var shippedItem = order.SalesItems.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.ShippingCarrierMethodName) && !string.IsNullOrWhiteSpace(x.ShippingCarrierName));
                string shippingMethod = shippedItem == null ? string.Empty : string.Format("{0}, {1}", shippedItem.ShippingCarrierName, shippedItem.ShippingCarrierMethodName);

                ReplaceValues(mail.Subject, order, string.Empty, string.Empty, transactionID, shippingMethod);

                ReplaceValues(body, order, string.Empty, string.Empty, transactionID, shippingMethod);

                // The customer's billing names fill the subject, so the order needs a
                // BillingContact.
                mail.Subject = ReplaceValues(mail.Subject, order, order.BillingContact.FirstName, order.BillingContact.LastName, transactionID, shippingMethod);

                body = ReplaceHtmlValues(body, order, order.BillingContact.FirstName, order.BillingContact.LastName, transactionID, shippingMethod);

                body = body.Replace("{{PurchaseDetails}}", itemStr);

                mail.IsBodyHtml = true;
                mail.Body = body;
            }

            //setup Smtp client and attach info to the mail
            var client = new SmtpClient();

            // The result is observed only through ClientSendCompleted, because the method returns
            // right after SendAsync.
            client.SendCompleted += ClientSendCompleted;
            client.SendAsync(mail, null);
        }

        /// <summary>
        /// Shipped notice to the billing email. It returns when the order is missing or the email
        /// is blank; the ?. guards only the order, so a null BillingContact throws.
        /// </summary>
        public void SendShippedNotification(int salesOrderID)
        {
            var order = workflowsController.SalesOrders.Get(salesOrderID);
            if (string.IsNullOrWhiteSpace(order?.BillingContact.Email1))
                return;

            var mail = new MailMessage();
            using (WebClient wc = new WebClient())
            {
                // The shipped template has its own path key, but the sender address is shared with
                // the order confirmation.
                string body = wc.DownloadString(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings["SystemValues.SalesOrder.ShippedNotification.BodyTemplatePath"]);

                mail.From = new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.Confirmation.From"]);

                //Setup the client for email sending
                string emailTest = ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.Activated"];
                // The same test-mode check as the internal notification: null means off, empty is
                // skipped, and other values must parse as a boolean.
                if (emailTest != "" && Convert.ToBoolean(emailTest))
                {
                    mail.To.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.DistributionList"]));
                    mail.Bcc.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.DistributionListDalrafenBCC"]));
                }
                else
                {
                    mail.To.Add(new MailAddress(order.BillingContact.Email1));
                }
                // The subject is used exactly as configured; no placeholders are filled in it.
                mail.Subject = ConfigurationManager.AppSettings["SystemValues.SalesOrder.ShippedNotification.Subject"];

                // Only three tokens are filled directly, without ReplaceValues, so order tokens
                // such as {{ID}} stay literal in this template.
                body = body.Replace("{{FirstName}}", WebUtility.HtmlEncode(order.BillingContact.FirstName));
                body = body.Replace("{{LastName}}", WebUtility.HtmlEncode(order.BillingContact.LastName));
                body = body.Replace("{{CompanyName}}", ConfigurationManager.AppSettings["SystemValues.Checkout.Confirmation.CompanyName"]);

                mail.IsBodyHtml = true;
                mail.Body = body;
            }

            //setup Smtp client and attach info to the mail
            var client = new SmtpClient();

            client.SendCompleted += ClientSendCompleted;
            client.SendAsync(mail, null);
        }

        /// <summary>
        /// Identical flow to SendShippedNotification; only the template and subject keys differ.
        /// </summary>
        public void SendPartiallyShippedNotification(int salesOrderID)
        {
            var order = workflowsController.SalesOrders.Get(salesOrderID);
            if (string.IsNullOrWhiteSpace(order?.BillingContact.Email1))
                return;

            var mail = new MailMessage();
            using (WebClient wc = new WebClient())
            {
                // Reads the partially-shipped template path.
                string body = wc.DownloadString(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings["SystemValues.SalesOrder.PartiallyShippedNotification.BodyTemplatePath"]);

                mail.From = new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.Confirmation.From"]);

                //Setup the client for email sending
                string emailTest = ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.Activated"];
                if (emailTest != "" && Convert.ToBoolean(emailTest))
                {
                    mail.To.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.DistributionList"]));
                    mail.Bcc.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.DistributionListDalrafenBCC"]));
                }
                else
                {
                    mail.To.Add(new MailAddress(order.BillingContact.Email1));
                }
                // This subject is also used unchanged.
                mail.Subject = ConfigurationManager.AppSettings["SystemValues.SalesOrder.PartiallyShippedNotification.Subject"];

                body = body.Replace("{{FirstName}}", WebUtility.HtmlEncode(order.BillingContact.FirstName));
                body = body.Replace("{{LastName}}", WebUtility.HtmlEncode(order.BillingContact.LastName));
                body = body.Replace("{{CompanyName}}", ConfigurationManager.AppSettings["SystemValues.Checkout.Confirmation.CompanyName"]);

                mail.IsBodyHtml = true;
                mail.Body = body;
            }

            //setup Smtp client and attach info to the mail
            var client = new SmtpClient();

            client.SendCompleted += ClientSendCompleted;
            client.SendAsync(mail, null);
        }

        /// <summary>
        /// Sends one invoice email per ID in the order's SalesInvoiceIDs. A missing order or a null
        /// list sends nothing, and an empty list does the same.
        /// </summary>
        public void SendInvoiceNotification(int salesOrderID)
        {
            var order = workflowsController.SalesOrders.Get(salesOrderID);

            if (order?.SalesInvoiceIDs == null)
                return;

            foreach (var id in order.SalesInvoiceIDs)
            {
                // Each invoice is fetched before the email check, so a blank email still triggers
                // one lookup per invoice.
                var invoice = workflowsController.SalesInvoices.Get(id);

                // The address check belongs to the order, not the invoice, so a blank email skips
                // every iteration.
                if (string.IsNullOrWhiteSpace(order.BillingContact.Email1))
                    continue;

                var mail = new MailMessage();
                using (WebClient wc = new WebClient())
                {
                    // The template is downloaded again for each invoice.
                    string body = wc.DownloadString(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings["SystemValues.SalesOrder.InvoiceNotification.BodyTemplatePath"]);

                    mail.From = new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.Confirmation.From"]);

                    //Setup the client for email sending
                    string emailTest = ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.Activated"];
                    if (emailTest != "" && Convert.ToBoolean(emailTest))
                    {
                        mail.To.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.DistributionList"]));
                        mail.Bcc.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.DistributionListDalrafenBCC"]));
                    }
                    else
                    {
                        mail.To.Add(new MailAddress(order.BillingContact.Email1));
                    }

                    mail.Subject = ConfigurationManager.AppSettings["SystemValues.SalesOrder.InvoiceNotification.Subject"];

                    var invoiceFirstName = WebUtility.HtmlEncode(invoice.BillingContact.FirstName);
                    body = body.Replace("{{Invoice.FromContact.FirstName}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.FromContact.LastName}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.FromContact.Address.Street1}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.FromContact.Address.City}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.FromContact.Address.RegionName}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.FromContact.Address.PostalCode}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.FromContact.Address.Phone1}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.InvoiceID}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.OrderDate}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.BillingContact.FirstName}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.BillingContact.LastName}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.BillingContact.Address.Street1}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.BillingContact.Address.City}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.BillingContact.Address.RegionName}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.BillingContact.PostalCode}}", invoiceFirstName);
                    body = body.Replace("{{Invoice.BillingContact.Address.Phone}}", invoiceFirstName);

                    // Invoice rows use the item's Name and Description, both HTML-encoded, joined
                    // by plain concatenation with a "$" before the price.
                    var itemStr = invoice.SalesItems.Aggregate(@"<table><thead><tr><td>Name</td><td>Description</td><td>Quantity</td><td>Price</td></tr></thead><tbody>", (current, item) => current + ("<tr><td>" + WebUtility.HtmlEncode(item.Name) + "</td><td>" + WebUtility.HtmlEncode(item.Description) + "</td><td>" + item.Quantity + "</td><td>$" + item.ExtendedPrice + "</td></tr>"));
                    itemStr += "</tbody></table>";

                    // Greeting names come from the order's billing contact rather than the
                    // invoice's.
                    body = body.Replace("{{FirstName}}", WebUtility.HtmlEncode(order.BillingContact.FirstName));
                    body = body.Replace("{{LastName}}", WebUtility.HtmlEncode(order.BillingContact.LastName));
                    body = body.Replace("{{PurchaseDetails}}", itemStr);
                    body = body.Replace("{{CompanyName}}", ConfigurationManager.AppSettings["SystemValues.Checkout.Confirmation.CompanyName"]);

                    mail.IsBodyHtml = true;
                    mail.Body = body;
                }

                //setup Smtp client and attach info to the mail
                var client = new SmtpClient();

                // Each invoice gets its own SmtpClient and its own asynchronous send.
                client.SendCompleted += ClientSendCompleted;
                client.SendAsync(mail, null);
            }
        }

        /// <summary>
        /// Returns false when the order or its billing contact is missing, when no address is
        /// available, or when anything thrown synchronously occurs. True only means the message was
        /// handed to SendAsync; later SMTP failures surface in ClientSendCompleted instead.
        /// </summary>
        public bool SendReceiptNotification(int salesOrderID, string email = null)
        {
            try
            {
                var order = workflowsController.SalesOrders.Get(salesOrderID);

                if (order?.BillingContact == null)
                {
                    return false;
                }

                // Either the stored billing email or the email argument is enough to proceed.
                if (string.IsNullOrWhiteSpace(order.BillingContact.Email1) && string.IsNullOrWhiteSpace(email))
                {
                    return false;
                }

                var mail = new MailMessage();
                using (WebClient wc = new WebClient())
                {
                    string body = wc.DownloadString(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings["SystemValues.SalesOrder.PaymentReceiptNotification.BodyTemplatePath"]);

                    mail.From = new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.Confirmation.From"]);

                    //Setup the client for email sending
                    string emailTest = ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.Activated"];
                    if (emailTest != "" && Convert.ToBoolean(emailTest))
                    {
                        mail.To.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.DistributionList"]));
                        mail.Bcc.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.Checkout.EmailTesting.DistributionListDalrafenBCC"]));
                    }
                    else
                    {
                        // A non-blank email argument overrides the billing email; in test mode
                        // both are ignored.
                        mail.To.Add(new MailAddress(string.IsNullOrWhiteSpace(email) ? order.BillingContact.Email1 : email));
                    }
                    mail.Subject = ConfigurationManager.AppSettings["SystemValues.SalesOrder.PaymentReceiptNotification.Subject"];

                    body = body.Replace("{{FirstName}}", WebUtility.HtmlEncode(order.BillingContact.FirstName));
                    body = body.Replace("{{LastName}}", WebUtility.HtmlEncode(order.BillingContact.LastName));
                    // The invariant culture gives plain digits; a total of 1234.5 becomes
                    // "1234.5", with no currency symbol or grouping, unlike the C2 format used
                    // elsewhere.
                    body = body.Replace("{{Payment}}", order.Totals.Total.ToString(CultureInfo.InvariantCulture));
                    // A null BalanceDue clears the token instead of leaving it in place.
                    body = body.Replace("{{Balance}}", order.BalanceDue?.ToString(CultureInfo.InvariantCulture) ?? string.Empty);
                    body = body.Replace("{{OrderNumber}}", order.ID.ToString());
                    body = body.Replace("{{CompanyName}}", ConfigurationManager.AppSettings["SystemValues.Checkout.Confirmation.CompanyName"]);

                    mail.IsBodyHtml = true;
                    mail.Body = body;
                }

                //setup Smtp client and attach info to the mail
                var client = new SmtpClient();

                client.SendCompleted += ClientSendCompleted;
                client.SendAsync(mail, null);
                // Reached once the send has been queued, not once it has been delivered.
                return true;
            }
            catch
            {
                // Every exception from the lookup, download, address parsing or configuration is
                // converted into false and not rethrown.
                return false;
            }
        }

        #region System.NotificationController

        /// <summary>
        /// Sends a user approval request for the order to the approval distribution list.
        /// </summary>
        /// <param name="orderID"></param>
        /// <param name="transactionID"></param>
        /// <param name="purchaseOrderID"></param>
        public void SendUserApprovalNotification(int orderID, string transactionID, string purchaseOrderID)
        {
            // Approval request to a fixed distribution list plus a BCC address. There is no
            // test-mode branch and no null check on the order.
            var mail = new MailMessage();
            using (var wc = new WebClient())
            {
                var body = wc.DownloadString(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings["SystemValues.User.Approval.BodyTemplatePath"]);
                
                mail.From = new MailAddress(ConfigurationManager.AppSettings["SystemValues.User.Approval.From"]);

                mail.To.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.User.Approval.DistributionList"]));
                mail.Bcc.Add(new MailAddress(ConfigurationManager.AppSettings["SystemValues.User.Approval.DistributionListDalrafenBCC"]));
                mail.Subject = ConfigurationManager.AppSettings["SystemValues.User.Approval.Subject"];

                // An unknown orderID throws NullReferenceException when SalesItems is read.
                var order = workflowsController.SalesOrders.Get(orderID);

                var itemStr = order.SalesItems.Aggregate(@"<table><thead><tr><td>Name</td><td>Quantity</td><td>Price</td></tr></thead><tbody>", (current, item) => string.Format("{0}<tr><td>{1}</td><td>{2}</td><td>${3}</td></tr>", current, WebUtility.HtmlEncode(item.ProductName), item.Quantity, item.ExtendedPrice));
                itemStr += "</tbody></table>";

                var shippedItem = order.SalesItems.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.ShippingCarrierMethodName) && !string.IsNullOrWhiteSpace(x.ShippingCarrierName));
                var shippingMethod = shippedItem == null ? string.Empty : string.Format("{0}, {1}", shippedItem.ShippingCarrierName, shippedItem.ShippingCarrierMethodName);

                ReplaceValues(mail.Subject, order, string.Empty, string.Empty, transactionID, shippingMethod);

                ReplaceValues(body, order, string.Empty, string.Empty, transactionID, shippingMethod);

                // The requesting customer's names fill the subject tokens.
                mail.Subject = ReplaceValues(mail.Subject, order, order.BillingContact.FirstName, order.BillingContact.LastName, transactionID, shippingMethod);

                body = ReplaceHtmlValues(body, order, order.BillingContact.FirstName, order.BillingContact.LastName, transactionID, shippingMethod);

                body = body.Replace("{{PurchaseDetails}}", itemStr);

                // .Value throws InvalidOperationException when the order has no UserID; nothing in
                // this method catches it.
                var approveLink = ConfigurationManager.AppSettings["SystemValues.SiteRootUrlSSL"] + "/DesktopModules/MileTro/API/User/Approve?Token=" + ConfigurationManager.AppSettings["SystemValues.User.Approval.Token"] + "&ID=" + order.UserID.Value;
                // In this template {{ValidationLink}} carries the Approve API link, whereas
                // SendSalesOrderNotification puts the user-confirmation page there.
                body = body.Replace("{{ValidationLink}}", approveLink);
                var rejectionLink = ConfigurationManager.AppSettings["SystemValues.SiteRootUrlSSL"] + "/DesktopModules/MileTro/API/User/Reject?Token=" + ConfigurationManager.AppSettings["SystemValues.User.Approval.Token"] + "&ID=" + order.UserID.Value;
                body = body.Replace("{{RejectionLink}}", rejectionLink);

                mail.IsBodyHtml = true;
                mail.Body = body;
            }

            //setup Smtp client and attach info to the mail
            var client = new SmtpClient();
            client.SendCompleted += ClientSendCompleted;
            // Asynchronous send; the outcome is seen only in ClientSendCompleted.
            client.SendAsync(mail, null);
        }
        #endregion

        #region Invitations

        /// <summary>
        /// Send invitations to non-patient user.
        /// </summary>
        /// <param name="senderFirstName"></param>
        /// <param name="senderLastName"></param>
        /// <param name="userEmail"></param>
        public void SendInvitationFromPatientNotification(string senderFirstName, string senderLastName, string userEmail)
        {
            // Invitation from a patient to a non-user. userEmail goes straight into MailAddress,
            // which throws on null, empty or malformed input.
            var mail = new MailMessage();
            using (var wc = new WebClient())
            {
                // The template comes from the FromPatient path key.
                var body = wc.DownloadString(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings["SystemValues.Invitation.FromPatient.BodyTemplatePath"]);
                
                mail.From = new MailAddress(ConfigurationManager.AppSettings["SystemValues.Invitation.FromPatient.From"]);

                // Send email to non-user
                mail.To.Add(new MailAddress(userEmail));

                // The subject is used unchanged.
                mail.Subject = ConfigurationManager.AppSettings["SystemValues.Invitation.FromPatient.Subject"];

                // Replace the sender name
                body = body.Replace("{{FirstName}}", WebUtility.HtmlEncode(senderFirstName));
                body = body.Replace("{{LastName}}", WebUtility.HtmlEncode(senderLastName));
                
                mail.IsBodyHtml = true;
                mail.Body = body;
            }

            //setup Smtp client and attach info to the mail
            var client = new SmtpClient();
            // A synchronous send, so failures reach the caller.
            client.Send(mail);
        }

        /// <summary>
        /// Send invitations from health care provider to non-user.
        /// </summary>
        /// <param name="senderFirstName"></param>
        /// <param name="senderLastName"></param>
        /// <param name="userEmail"></param>
        public void SendInvitationFromHCPNotification(string senderFirstName, string senderLastName, string userEmail)
        {
            // Same flow as the patient invitation, reading the FromHCP keys.
            var mail = new MailMessage();
            using (var wc = new WebClient())
            {
                // The template comes from the FromHCP path key.
                var body = wc.DownloadString(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings["SystemValues.Invitation.FromHCP.BodyTemplatePath"]);

                mail.From = new MailAddress(ConfigurationManager.AppSettings["SystemValues.Invitation.FromHCP.From"]);
                // Send email to non-user
                mail.To.Add(new MailAddress(userEmail));

                mail.Subject = ConfigurationManager.AppSettings["SystemValues.Invitation.FromHCP.Subject"];

                // Replace the sender name
                body = body.Replace("{{FirstName}}", WebUtility.HtmlEncode(senderFirstName));
                // The last-name token likewise carries the sender's last name.
                body = body.Replace("{{LastName}}", WebUtility.HtmlEncode(senderLastName));

                mail.IsBodyHtml = true;
                mail.Body = body;
            }

            //setup Smtp client and attach info to the mail
            var client = new SmtpClient();
            // Synchronous; SMTP errors propagate.
            client.Send(mail);
        }


        /// <summary>
        /// Send acceptance email when the invitation is approved.
        /// </summary>
        /// <param name="senderFirstName"></param>
        /// <param name="userEmail"></param>
        public void SendAcceptInvitationNotification(string senderFirstName, string userEmail)
        {
            // Acceptance notice. Only {{FirstName}} is filled, with the sender's first name.
            var mail = new MailMessage();
            using (WebClient wc = new WebClient())
            {
                var body = wc.DownloadString(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings["SystemValues.Invitation.Accept.BodyTemplatePath"]);

                mail.From = new MailAddress(ConfigurationManager.AppSettings["SystemValues.Invitation.Accept.From"]);

                //Setup the client for email sending
                // Send email to non-user
                mail.To.Add(new MailAddress(userEmail));

                // The subject is taken as configured.
                mail.Subject = ConfigurationManager.AppSettings["SystemValues.Invitation.Accept.Subject"];

                // Replace the sender name
                body = body.Replace("{{FirstName}}", WebUtility.HtmlEncode(senderFirstName));

                mail.IsBodyHtml = true;
                mail.Body = body;
            }

            //setup Smtp client and attach info to the mail
            var client = new SmtpClient();
            client.SendCompleted += ClientSendCompleted;
            // Send is synchronous, so SMTP errors are thrown to the caller from this call.
            client.Send(mail);
        }

        /// <summary>
        /// Send email when invited user is removed from either health care provider or patient's list.
        /// </summary>
        /// <param name="firstName"></param>
        /// <param name="lastName"></param>
        /// <param name="userEmail"></param>
        public void SendRemovalInvitationNotification(string firstName, string lastName, string userEmail)
        {
            // Removal notice to an invited user; first and last names fill the greeting tokens.
            var mail = new MailMessage();
            using (WebClient wc = new WebClient())
            {
                var body = wc.DownloadString(ConfigurationManager.AppSettings["SystemValues.SiteRootUrl"] + ConfigurationManager.AppSettings["SystemValues.Invitation.Removal.BodyTemplatePath"]);

                mail.From = new MailAddress(ConfigurationManager.AppSettings["SystemValues.Invitation.Removal.From"]);

                //Setup the client for email sending
                // Send email to invited user.
                mail.To.Add(new MailAddress(userEmail));

                // The subject is used unchanged.
                mail.Subject = ConfigurationManager.AppSettings["SystemValues.Invitation.Removal.Subject"];

                body = body.Replace("{{FirstName}}", WebUtility.HtmlEncode(firstName));
                body = body.Replace("{{LastName}}", WebUtility.HtmlEncode(lastName));
                
                mail.IsBodyHtml = true;
                mail.Body = body;
            }

            //setup Smtp client and attach info to the mail
            var client = new SmtpClient();
            client.SendCompleted += ClientSendCompleted;
            // A synchronous call, so failures propagate to the caller.
            client.Send(mail);
        }
        #endregion
    }
}
