/*
 * Wallet workflow contract that adds account-level wallet listing, credit-card create, update and
 * deactivate, and a decrypted read to the nameable-base wallet operations.
 */
using System.Collections.Generic;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Integrations;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
  public interface IWalletWorkflow : IWorkflowForNameableBases<IWalletModel, IWalletSearchModel, IWallet, Wallet>
  {
    List<IWalletModel> GetAccountWallet(int accountID);

    /// <summary>
    /// Card-changing calls receive the payment integration as an argument, so the caller picks
    /// which IPaymentWallet handles each call.
    /// </summary>
    IWalletModel CreateCreditCard(IWalletModel model, IPaymentWallet paymentWallet);

    IWalletModel UpdateCreditCard(IWalletModel model, IPaymentWallet paymentWallet);

    bool DeactivateCreditCard(int id, IPaymentWallet paymentWallet);

    IWalletModel GetDecryptedWallet(int accountID, int walletID);
  }
}
