/*
 * Declares the GET /Devices/ request, typed to return a list of DeviceModel.
 */
using System.Collections.Generic;
using ServiceStack;
using MileTro.Models;

namespace MileTro.Framework.Devices
{
	[Route("/Devices/", "GET", Summary = "Get All Accounts")]
	public class GetDevices : IReturn<List<DeviceModel>>
	{
	}
}
