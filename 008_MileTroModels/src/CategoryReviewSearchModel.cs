/*
 * Category review search filter that, like the account review one, is built on the plain search
 * base with an empty body.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("CategoryReview Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("CategoryReviewSearchModel (ID:{ID})")]
    public class CategoryReviewSearchModel
        : BaseSearchModel
        , ICategoryReviewSearchModel
    {
    }
}
