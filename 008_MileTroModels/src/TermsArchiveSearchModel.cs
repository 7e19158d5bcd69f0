/*
 * TermsArchive search filter built on the plain search base rather than the nameable one, so its
 * debugger display shows the ID alone.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("TermsArchive Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("TermsArchiveSearchModel (ID:{ID})")]
    public class TermsArchiveSearchModel
        : BaseSearchModel
        , ITermsArchiveSearchModel
    {
    }
}
