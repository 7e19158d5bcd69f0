/*
 * Skill rating search filter on the plain search base rather than the nameable one; its debugger
 * display lists only the ID.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("CompanySkillRating Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("CompanySkillRatingSearchModel (ID:{ID})")]
    public class CompanySkillRatingSearchModel
        : BaseSearchModel
        , ICompanySkillRatingSearchModel
    {
    }
}
