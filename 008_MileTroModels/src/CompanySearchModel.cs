/*
 * Company search filter on the plain search base rather than the nameable one, so its debugger
 * display shows only the ID.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("Company Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("CompanySearchModel (ID:{ID})")]
    public class CompanySearchModel
        : BaseSearchModel
        , ICompanySearchModel
    {
    }
}
