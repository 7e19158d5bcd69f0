/*
 * Company skill search filter that inherits the nameable search criteria, so, unlike the
 * skill-rating filter, its debugger display shows a Name.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("CompanySkill Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("CompanySkillSearchModel (ID:{ID} N:{Name})")]
    public class CompanySkillSearchModel
        : NameableBaseSearchModel
        , ICompanySkillSearchModel
    {
    }
}
