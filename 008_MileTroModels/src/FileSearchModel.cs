/*
 * File search filter with no fields of its own; it inherits the nameable search criteria,
 * including ID and Name.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("File Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("FileSearchModel (ID:{ID} N:{Name})")]
    public class FileSearchModel
        : NameableBaseSearchModel
        , IFileSearchModel
    {
    }
}
