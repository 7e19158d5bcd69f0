/*
 * Carries a user's profile to mobile clients: contact details, glucose unit, diabetes type, birth
 * date and address, with the state held both as a number and as text, plus an array of pending
 * consents.
 */
using MileTro.Interfaces.Models;
using System;

namespace MileTro.Models
{
    public class UserMobileModel : IMobileUserModel
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string GlucoseUnit { get; set; }
        public string DiabetesType { get; set; }
        public DateTime DOB { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string StateString { get; set; }
        public int State { get; set; }
        public string Zip { get; set; }
        public string[] PendingConsent { get; set; }
    }
}
