using System;

namespace EncoreLite.BL
{
    /// <summary>Business rules over the stored interactions.</summary>
    public static class InteractionsFacade
    {
        public static string GetLastMaskPrescriptionforCurrentPatient(DAL.Patient patient)
        {
            throw new NotSupportedException("Mask prescription");
        }
    }
}
