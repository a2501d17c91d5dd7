using System.Linq;
using EncoreLite.DAL;

namespace EncoreLite.BL
{
    /// <summary>Business rules over the stored interactions.</summary>
    public static class InteractionsFacade
    {
        /// <summary>The Mask setting of the patient's latest card download; null where there is none.</summary>
        public static string GetLastMaskPrescriptionforCurrentPatient(DAL.Patient patient)
        {
            DataCard card = EncoreDatabase.Current.LatestCard(patient.Guid);
            return card == null ? null : card.Prescription.Where(setting => setting.Name == "Mask").Select(setting => setting.Value).FirstOrDefault();
        }
    }
}
