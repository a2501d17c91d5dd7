/*
 * Returns the signed-in user from the current thread's principal, or null when its identity isn't
 * an EncoreIdentity.
 */
using System.Threading;
using Encore.DataContainers.Security;

namespace Encore.BL.Facades
{
    /// <summary>Who is signed in.</summary>
    public static class SecurityFacade
    {
        public static EncoreIdentity CurrentIdentity
        {
            get { return Thread.CurrentPrincipal.Identity as EncoreIdentity; }
        }
    }
}
