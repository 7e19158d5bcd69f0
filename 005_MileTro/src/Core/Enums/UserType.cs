namespace MileTro.Core.Enums
{
    /// <summary>
    /// Types of users. Please note: this should be used in conjunction with the roles, don't ever make these 
    /// exclusionary or the same group...because then it's confusing!
    /// </summary>
    public enum UserType
    {
        /// <summary>Basic user. These are our customers.</summary>
        Customer = 1, 

        /// <summary>Affiliate user. This is for partners.</summary>
        Affiliate = 2, 

        /// <summary>Administrative user. This is for trusted employees.</summary>
        Administrator = 3, 

        /// <summary>User without access. This is the lowest level of access.</summary>
        NoAccess = 4
    }
}
