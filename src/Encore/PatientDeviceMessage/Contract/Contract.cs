using System;
using System.Collections.Generic;

namespace Encore.PatientDeviceMessage.Contract
{
    public enum MessageType
    {
        CannedMessage,
        CustomMessage
    }

    public enum MessageState
    {
        Off,
        On
    }

    /// <summary>Where a patient's message set stands on its way to the device.</summary>
    public enum MessageStatus
    {
        New,
        Active,
        Delivered
    }

    /// <summary>How often a message shows; the value is the days between showings.</summary>
    public enum MessageIntervalDays
    {
        Once = 0,
        Daily = 1,
        Weekly = 7,
        Monthly = 30
    }

    public enum MessageValidationResult
    {
        Ok,
        InvalidCount,
        InvalidDate,
        InvalidMessageTextBlank
    }

    /// <summary>A message the device shows the patient.</summary>
    public class Message
    {
        public int? MessageID { get; set; }
        public string MessageText { get; set; }
        public MessageState MessageState { get; set; }
        public MessageType MessageType { get; set; }
        public bool PreemptiveMessage { get; set; }
        public int RecurrenceCount { get; set; }
        public MessageIntervalDays RecurrenceInterval { get; set; }
        public DateTime EffectiveDate { get; set; }
        public List<MessageValidationResult> ValidationResults { get; set; }

        /// <summary>The last day the message shows.</summary>
        public DateTime ExpectedEndDate
        {
            get { return EffectiveDate.AddDays((int)RecurrenceInterval * (Math.Max(1, RecurrenceCount) - 1)); }
        }

        /// <summary>True when the two messages agree in all that the device keeps of them.</summary>
        public static bool CompareEncodableBits(Message first, Message second)
        {
            return first.MessageID == second.MessageID
                && first.MessageType == second.MessageType
                && first.MessageState == second.MessageState
                && first.EffectiveDate.Date == second.EffectiveDate.Date
                && first.RecurrenceInterval == second.RecurrenceInterval
                && first.RecurrenceCount == second.RecurrenceCount
                && (first.MessageType == MessageType.CannedMessage || first.MessageText == second.MessageText);
        }
    }

    /// <summary>When and by whom a message set was made, and where it stands.</summary>
    public class MessageInteraction
    {
        public bool ClearFactoryMessages { get; set; }
        public int CreatedByPersonID { get; set; }
        public int InteractionCompanyID { get; set; }
        public DateTime InteractionTime { get; set; }
        public int PatientID { get; set; }
        public MessageStatus DeliveryStatus { get; set; }
        public DateTime DeliveryStateTime { get; set; }
    }

    /// <summary>A patient's messages and the interaction they belong to.</summary>
    public class PatientMessageSet
    {
        public MessageInteraction MessageInteraction { get; set; }
        public List<Message> Messages { get; set; } = new List<Message>();
    }
}
