using System;
using System.Collections.Generic;
using Encore.DataContainers.Security;
using Encore.PatientDeviceMessage.Contract;
using EncoreLite.DAL;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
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

    /// <summary>Checks and saves the codes of a performance check.</summary>
    public class PerformanceCheckPresenter
    {
        public bool ValidatePerformanceCheckCode(string code)
        {
            throw new NotSupportedException("Performance check");
        }

        public PerformanceCheckResult Save(PerformanceCheckCodes codes, Guid patientGuid, int patientId, EncorePrincipal principal)
        {
            throw new NotSupportedException("Performance check");
        }
    }
}
