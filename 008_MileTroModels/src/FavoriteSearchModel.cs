/*
 * Favorite search filter that adds nothing to the plain search base, whose ID is the only value in
 * its debugger display.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("Favorite Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("FavoriteSearchModel (ID:{ID})")]
    public class FavoriteSearchModel
        : BaseSearchModel
        , IFavoriteSearchModel
    {
    }
}
