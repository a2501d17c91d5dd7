/*
 * Holds the stored interaction kinds, the address countries, the levels a setting can come from,
 * and the local sign-in identity and principal.
 */
using System.Security.Principal;

namespace Encore.DataContainers
{
    /// <summary>The kinds of interaction stored for a patient.</summary>
    public enum InteractionTypes
    {
        /// <summary>
        /// Numbered from 0 in declaration order, so NONE is the default value of an unset
        /// InteractionTypes.
        /// </summary>
        NONE,
        ManualTherapy,
        TrialOpening,
        Prescription,
        RXChange,
        DataTransfer,
        SWProductUpgrade,
        Settings,
        /// <summary>
        /// The kind DataCardUtilsView stores when a data card is downloaded.
        /// </summary>
        ComplianceDownload,
        ModemDownload,
        HPHData,
        ResyncReport
    }

    /// <summary>The countries a patient's address can be in.</summary>
    public enum Country
    {
        /// <summary>
        /// Value 0, the default, and the country Utilities.DefaultCountry returns.
        /// </summary>
        UnitedStates,
        Canada,
        Mexico,
        UnitedKingdom,
        Ireland,
        Germany,
        France,
        Netherlands,
        Australia,
        NewZealand
    }
}

namespace Encore.DataContainers.Entity
{
    /// <summary>Where a setting comes from.</summary>
    public enum EntityHierarchyLevel
    {
        Company,
        Patient
    }
}

namespace Encore.DataContainers.Security
{
    /// <summary>The signed-in user.</summary>
    public class EncoreIdentity : IIdentity
    {
        /// <summary>
        /// AuthenticationType is always "Local" and IsAuthenticated always true, so any identity
        /// built here counts as signed in.
        /// </summary>
        public EncoreIdentity(string name, int userId, int companyId)
        {
            Name = name;
            UserId = userId;
            CompanyId = companyId;
        }

        public string Name { get; private set; }
        public int UserId { get; private set; }
        public int CompanyId { get; private set; }

        public string AuthenticationType
        {
            get { return "Local"; }
        }

        public bool IsAuthenticated
        {
            get { return true; }
        }
    }

    /// <summary>The signed-in user and what the user may do.</summary>
    public class EncorePrincipal : IPrincipal
    {
        public EncorePrincipal(EncoreIdentity identity)
        {
            Identity = identity;
        }

        public IIdentity Identity { get; private set; }

        public bool IsInRole(string role)
        {
            // Returns false for every role, so any role check fails.
            return false;
        }
    }
}
