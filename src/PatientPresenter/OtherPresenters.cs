using System;
using System.Collections.Generic;
using System.Linq;
using Encore.DataContainers;
using Encore.DataContainers.Security;
using Encore.PatientDeviceMessage.Contract;
using EncoreLite.DAL;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.PatientView.Properties;
using Obtedex.EncoreBasic.PatientViewInterface;

namespace Obtedex.EncoreBasic.PatientPresenter
{
    /// <summary>Loads, checks and saves the messages a patient's device shows.</summary>
    public class PatientMessagesPresenter
    {
        private readonly IPatientMessagesView _view;

        public PatientMessagesPresenter(IPatientMessagesView view)
        {
            _view = view;
        }

        public bool CheckIfPatientMessagesSupported(Guid patientGuid)
        {
            return false;
        }

        public bool CustomMessagesCanBeDisplayed()
        {
            return EncoreDatabase.Current.Settings.CustomMessagesEnabled;
        }

        public PatientMessageSet GetPatientMessageSet(Guid patientGuid)
        {
            throw new NotSupportedException("Patient messages");
        }

        public List<MessageValidationResult> ValidateMessage(Message message)
        {
            throw new NotSupportedException("Patient messages");
        }

        public bool ValidateMessages(List<Message> messages)
        {
            throw new NotSupportedException("Patient messages");
        }

        public void SavePatientMessages(PatientMessageSet messageSet, Guid patientGuid)
        {
            throw new NotSupportedException("Patient messages");
        }
    }

    /// <summary>
    /// Checks and saves the codes of a performance check. The device shows five codes of ten digits
    /// each: the code's place in the sequence (1 to 5), an eight-digit value, and a check digit that
    /// is the sum of the other nine digits modulo 10.
    /// </summary>
    public class PerformanceCheckPresenter
    {
        /// <summary>What the value of the code at each place is.</summary>
        private static readonly string[] ValueNames = { "Blower hours", "Therapy hours", "Pressure (0.1 cmH2O)", "Flow (0.1 L/min)", "Faults" };

        public bool ValidatePerformanceCheckCode(string code)
        {
            return code != null && code.Length == 10 && code.All(char.IsDigit) && code[0] >= '1' && code[0] <= '5'
                && code.Take(9).Sum(digit => digit - '0') % 10 == code[9] - '0';
        }

        /// <summary>Checks the five codes together; when all are present, valid and in sequence, stores them as a performance check of the patient.</summary>
        public PerformanceCheckResult Save(PerformanceCheckCodes codes, Guid patientGuid, int patientId, EncorePrincipal principal)
        {
            string[] all = { codes.CodeA, codes.CodeB, codes.CodeC, codes.CodeD, codes.CodeE };
            var result = new PerformanceCheckResult();
            for (int place = 0; place < all.Length; place++)
            {
                string error = string.IsNullOrEmpty(all[place]) ? Resources.PerfCheckMissingCodeError
                    : !ValidatePerformanceCheckCode(all[place]) ? Resources.PerfCheckCRCErrorMessage
                    : all[place][0] - '1' != place ? Resources.PerfCheckSequenceMismatch
                    : null;
                if (error != null)
                {
                    result.ErroneousCodes.Add(place);
                    if (!result.ErrorMessages.Contains(error))
                    {
                        result.ErrorMessages.Add(error);
                    }
                }
            }
            if (result.ErroneousCodes.Count == 0)
            {
                EncoreDatabase database = EncoreDatabase.Current;
                var interaction = new Interaction
                {
                    Id = database.Interactions.Select(stored => stored.Id).DefaultIfEmpty().Max() + 1,
                    Guid = Guid.NewGuid(),
                    PatientGuid = patientGuid,
                    InteractionType = InteractionTypes.ResyncReport,
                    Date = DateTime.Now,
                    Description = "Performance check by " + principal.Identity.Name
                };
                interaction.Details.AddRange(all.Select((code, place) => new Setting { Name = ValueNames[place], Value = int.Parse(code.Substring(1, 8)).ToString() }));
                database.Interactions.Add(interaction);
                database.Save();
                result.Successful = true;
                result.InteractionId = interaction.Id.ToString();
                result.PatientGuid = patientGuid.ToString();
            }
            return result;
        }
    }
}
