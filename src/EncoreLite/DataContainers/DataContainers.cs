using System;

namespace EncoreLite.DataContainers
{
    /// <summary>One row of the patient list; the grid reads each property by its name.</summary>
    public class ListData
    {
        public Guid GUID { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PatientID { get; set; }
        public string Address1 { get; set; }
        public string HomePhone { get; set; }
        public string CellPhone { get; set; }
        public string EMail { get; set; }
    }

    /// <summary>An item of a list: its id, its key and its text.</summary>
    public class GenericListItem
    {
        public int DataID { get; set; }
        public int DataKey { get; set; }
        public string DataValue { get; set; }
    }

    /// <summary>What is shown of a patient.</summary>
    public class PatientData
    {
        public PatientDemographics Demographics { get; set; }
    }

    /// <summary>A patient's personal data and report settings.</summary>
    public class PatientDemographics
    {
        public AddressData Address { get; set; } = new AddressData();
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string HomePhone { get; set; }
        public string WorkPhone { get; set; }
        public string CellPhone { get; set; }
        public string Email { get; set; }
        public Guid PhysicianGuid { get; set; }

        /// <summary>The patient's LS value; 0 means the company's.</summary>
        public int LSValue { get; set; }

        /// <summary>1 or 0 for the patient's own choice; -1 means the company's.</summary>
        public int IncludeHistogram { get; set; } = -1;
    }

    /// <summary>A postal address; Country holds the name of a Country value, or nothing.</summary>
    public class AddressData
    {
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }
}
