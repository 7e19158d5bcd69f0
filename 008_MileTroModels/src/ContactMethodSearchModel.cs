/*
 * Contact method search filter with no fields of its own; it inherits DisplayName from the typable
 * search base plus the nameable criteria beneath it.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("ContactMethod Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("ContactMethodSearchModel (ID:{ID} N:{Name})")]
    public class ContactMethodSearchModel
        : TypableBaseSearchModel
        , IContactMethodSearchModel
    {
    }
}
