/*
 * Category type search filter; as a typable search, it carries DisplayName in addition to the
 * inherited nameable criteria such as ID and Name.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("CategoryType Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("CategoryTypeSearchModel (ID:{ID} N:{Name})")]
    public class CategoryTypeSearchModel
        : TypableBaseSearchModel
        , ICategoryTypeSearchModel
    {
    }
}
