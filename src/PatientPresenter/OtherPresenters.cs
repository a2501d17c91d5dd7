using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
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
        private const string CannedTextPrefix = "DCM_MSGID_";

        private readonly IPatientMessagesView _view;

        public PatientMessagesPresenter(IPatientMessagesView view)
        {
            _view = view;
        }

        /// <summary>True when the device of the patient's latest card download shows patient messages.</summary>
        public bool CheckIfPatientMessagesSupported(Guid patientGuid)
        {
            DataCard card = EncoreDatabase.Current.LatestCard(patientGuid);
            return card != null && card.Device.ShowsPatientMessages;
        }

        public bool CustomMessagesCanBeDisplayed()
        {
            return EncoreDatabase.Current.Settings.CustomMessagesEnabled;
        }

        /// <summary>
        /// The patient's stored messages, with every canned message (those with a DCM_MSGID_ text)
        /// that is not stored shown Off; a patient with none stored gets a new set.
        /// </summary>
        public PatientMessageSet GetPatientMessageSet(Guid patientGuid)
        {
            PatientMessageSet stored = EncoreDatabase.Current.FindPatient(patientGuid).Messages
                ?? new PatientMessageSet { MessageInteraction = new MessageInteraction { DeliveryStatus = MessageStatus.New } };
            ResourceSet texts = new ResourceManager(typeof(PatientView.PatientMessagesView)).GetResourceSet(CultureInfo.InvariantCulture, true, true);
            IEnumerable<Message> canned = texts.Cast<DictionaryEntry>()
                .Where(entry => ((string)entry.Key).StartsWith(CannedTextPrefix))
                .Select(entry => new Message
                {
                    MessageID = int.Parse(((string)entry.Key).Substring(CannedTextPrefix.Length)),
                    MessageType = MessageType.CannedMessage,
                    MessageState = MessageState.Off,
                    PreemptiveMessage = ((string)entry.Value).Contains("{0}"),
                    RecurrenceInterval = MessageIntervalDays.Once,
                    RecurrenceCount = 1
                })
                .Where(message => !stored.Messages.Any(kept => kept.MessageType == MessageType.CannedMessage && kept.MessageID == message.MessageID));
            return new PatientMessageSet
            {
                MessageInteraction = stored.MessageInteraction,
                Messages = stored.Messages.Concat(canned).OrderBy(message => message.MessageType).ThenBy(message => message.MessageID).ToList()
            };
        }

        /// <summary>
        /// A repeating message needs a count of at least 2, an On message a first date that is not
        /// in the past, and a custom message a text.
        /// </summary>
        public List<MessageValidationResult> ValidateMessage(Message message)
        {
            var results = new List<MessageValidationResult>();
            if (message.RecurrenceInterval != MessageIntervalDays.Once && message.RecurrenceCount < 2)
            {
                results.Add(MessageValidationResult.InvalidCount);
            }
            if (message.EffectiveDate.Date < DateTime.Today)
            {
                results.Add(MessageValidationResult.InvalidDate);
            }
            if (message.MessageType == MessageType.CustomMessage && string.IsNullOrWhiteSpace(message.MessageText))
            {
                results.Add(MessageValidationResult.InvalidMessageTextBlank);
            }
            return results.Count == 0 ? new List<MessageValidationResult> { MessageValidationResult.Ok } : results;
        }

        public bool ValidateMessages(List<Message> messages)
        {
            return messages.All(message => message.ValidationResults.All(result => result == MessageValidationResult.Ok));
        }

        public void SavePatientMessages(PatientMessageSet messageSet, Guid patientGuid)
        {
            EncoreDatabase.Current.FindPatient(patientGuid).Messages = messageSet;
            EncoreDatabase.Current.Save();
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
