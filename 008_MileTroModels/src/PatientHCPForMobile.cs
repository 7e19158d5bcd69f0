/*
 * Lists one care provider of a patient for mobile clients, with ID, name and primary flag.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class PatientHCPForMobile : IPatientHCPForMobile
    {
        public bool IsPrimary { get; set; }
        public string Name { get; set; }
        public int ID { get; set; }
    }
}
