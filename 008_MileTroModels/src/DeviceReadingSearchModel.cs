/*
 * Device reading search filter that declares no members, so its request shape is exactly that of
 * the plain search base.
 */
using System;
using System.Diagnostics;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    [Api("DeviceReading Searchable Base Object")]
    [DebuggerStepThrough]

    [DebuggerDisplay("DeviceReadingSearchModel (ID:{ID})")]
    public class DeviceReadingSearchModel
        : BaseSearchModel
        , IDeviceReadingSearchModel
    {
    }
}
