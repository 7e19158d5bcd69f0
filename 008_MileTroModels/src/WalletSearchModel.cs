/*
 * Wallet search filter built on the nameable search base, so it carries a Name besides the ID, and
 * both are shown when debugging.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("Wallet Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("WalletSearchModel (ID:{ID} N:{Name})")]
    public class WalletSearchModel
        : NameableBaseSearchModel
        , IWalletSearchModel
    {
    }
}
