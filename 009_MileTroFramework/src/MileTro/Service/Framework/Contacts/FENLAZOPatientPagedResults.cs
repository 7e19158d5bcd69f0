/*
 * Declares the POST /Group/HCPPatients request, which takes GroupSearchModel's search fields, and
 * a non-abstract paged result for FENLAZOPatientModel items.
 */
using ServiceStack;
using MileTro.Framework;
using MileTro.Models;

namespace MileTro.Service.Framework.Contacts
{
    [Route("/Group/HCPPatients", "POST", Summary = "List of patients currently in the hcp's group")]
    public class GetHCPPatients : GroupSearchModel, IReturn<PagedResults<FENLAZOPatientModel>>
    {
    }

    public class FENLAZOPatientPagedResults : PagedResults<FENLAZOPatientModel>
    {
    }
}
