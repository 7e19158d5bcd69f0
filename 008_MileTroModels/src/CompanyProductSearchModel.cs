/*
 * Company-product search filter that uses only the plain search base's criteria and adds no name
 * or display name fields of its own.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("CompanyProduct Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("CompanyProductSearchModel (ID:{ID})")]
    public class CompanyProductSearchModel
        : BaseSearchModel
        , ICompanyProductSearchModel
    {
    }
}
