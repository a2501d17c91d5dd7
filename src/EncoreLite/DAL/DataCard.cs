using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace EncoreLite.DAL
{
    /// <summary>
    /// What a therapy device's data card holds: the device, its prescription settings and the nights
    /// of therapy. The card is a folder (the DataCardFolder setting) holding one XML file; a download
    /// keeps a copy of it with the patient's interaction.
    /// </summary>
    [XmlRoot("DataCard")]
    public class DataCard
    {
        public const string FileName = "DataCard.xml";

        public Device Device { get; set; } = new Device();
        public List<Setting> Prescription { get; set; } = new List<Setting>();
        public List<Night> Nights { get; set; } = new List<Night>();

        /// <summary>The patient messages written to the card; null where none were.</summary>
        public Encore.PatientDeviceMessage.Contract.PatientMessageSet Messages { get; set; }

        /// <summary>The card folder; empty means DataCard beside the data file.</summary>
        public static string Folder
        {
            get
            {
                string setting = ConfigurationManager.AppSettings["DataCardFolder"];
                return string.IsNullOrEmpty(setting)
                    ? Path.Combine(Path.GetDirectoryName(Path.GetFullPath(EncoreDatabase.FilePath)), "DataCard")
                    : Environment.ExpandEnvironmentVariables(setting);
            }
        }

        public DateTime TherapyStartDate
        {
            get { return Nights.Count == 0 ? DateTime.Today : Nights.Min(night => night.Date); }
        }

        public DateTime TherapyEndDate
        {
            get { return Nights.Count == 0 ? DateTime.Today : Nights.Max(night => night.Date); }
        }

        /// <summary>Reads the card in the card folder; a missing folder or file throws an IOException.</summary>
        public static DataCard Read()
        {
            using (Stream stream = File.OpenRead(Path.Combine(Folder, FileName)))
            {
                return (DataCard)new XmlSerializer(typeof(DataCard)).Deserialize(stream);
            }
        }

        /// <summary>Writes the card back into the card folder.</summary>
        public void Write()
        {
            using (Stream stream = File.Create(Path.Combine(Folder, FileName)))
            {
                new XmlSerializer(typeof(DataCard)).Serialize(stream, this);
            }
        }
    }

    /// <summary>The therapy device the card belongs to.</summary>
    public class Device
    {
        [XmlAttribute]
        public string Serial { get; set; }

        [XmlAttribute]
        public string Model { get; set; }

        [XmlAttribute]
        public bool ShowsPatientMessages { get; set; }
    }

    /// <summary>One prescription setting of the device, such as the pressure.</summary>
    public class Setting
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }

    /// <summary>A night of therapy: its sessions, and the wave form and oximetry samples recorded.</summary>
    public class Night
    {
        private double[] _waveForm;
        private double[] _oximetry;

        [XmlAttribute(DataType = "date")]
        public DateTime Date { get; set; }

        [XmlElement("Session")]
        public List<Session> Sessions { get; set; } = new List<Session>();

        /// <summary>The minutes of use of all the night's sessions.</summary>
        public int Minutes
        {
            get { return Sessions.Sum(session => session.Minutes); }
        }

        /// <summary>Flow samples; none where the attribute is left out.</summary>
        [XmlAttribute]
        public double[] WaveForm
        {
            get { return _waveForm ?? new double[0]; }
            set { _waveForm = value; }
        }

        /// <summary>Blood oxygen samples (SpO2, %); none where the attribute is left out.</summary>
        [XmlAttribute]
        public double[] Oximetry
        {
            get { return _oximetry ?? new double[0]; }
            set { _oximetry = value; }
        }

        public bool ShouldSerializeWaveForm()
        {
            return WaveForm.Length > 0;
        }

        public bool ShouldSerializeOximetry()
        {
            return Oximetry.Length > 0;
        }
    }

    /// <summary>A time the device was in use.</summary>
    public class Session
    {
        [XmlAttribute]
        public DateTime Start { get; set; }

        [XmlAttribute]
        public int Minutes { get; set; }
    }
}
