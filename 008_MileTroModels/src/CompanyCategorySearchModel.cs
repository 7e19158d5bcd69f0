/*
 * Company-category search filter that declares nothing itself; every criterion comes from the
 * plain search base, and the debugger shows the ID.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("CompanyCategory Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("CompanyCategorySearchModel (ID:{ID})")]
    public class CompanyCategorySearchModel
        : BaseSearchModel
        , ICompanyCategorySearchModel
    {
    }
}
