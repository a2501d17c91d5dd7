using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Encore.DataContainers;
using EncoreLite.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;

namespace EncoreLite.DAL
{
    /// <summary>
    /// All records of the program, kept in one XML file: read at start, written on each change. The
    /// file's path is the DataFile setting; where the file does not exist yet, the default data that
    /// ships with the program is read.
    /// </summary>
    [XmlRoot("EncoreData")]
    public class EncoreDatabase
    {
        private static string _filePath;
        private static EncoreDatabase _current;

        public EncoreBasicSettings Settings { get; set; } = new EncoreBasicSettings();
        public List<Physician> Physicians { get; set; } = new List<Physician>();
        public List<Patient> Patients { get; set; } = new List<Patient>();
        public List<Interaction> Interactions { get; set; } = new List<Interaction>();

        /// <summary>The data file; setting it makes the next use read that file.</summary>
        public static string FilePath
        {
            get
            {
                if (_filePath == null)
                {
                    string setting = ConfigurationManager.AppSettings["DataFile"];
                    _filePath = string.IsNullOrEmpty(setting)
                        ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EncoreBasic", "EncoreBasic.xml")
                        : Environment.ExpandEnvironmentVariables(setting);
                }
                return _filePath;
            }
            set
            {
                _filePath = value;
                _current = null;
            }
        }

        public static EncoreDatabase Current
        {
            get { return _current ?? (_current = Load()); }
        }

        private static EncoreDatabase Load()
        {
            var serializer = new XmlSerializer(typeof(EncoreDatabase));
            using (Stream stream = File.Exists(FilePath)
                ? File.OpenRead(FilePath)
                : typeof(EncoreDatabase).Assembly.GetManifestResourceStream("EncoreLite.DAL.DefaultData.xml"))
            {
                return (EncoreDatabase)serializer.Deserialize(stream);
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            using (Stream stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(EncoreDatabase)).Serialize(stream, this);
            }
        }

        public Patient FindPatient(Guid patientGuid)
        {
            return Patients.FirstOrDefault(patient => patient.Guid == patientGuid);
        }

        /// <summary>The card of the patient's latest download, or null before the first.</summary>
        public DataCard LatestCard(Guid patientGuid)
        {
            return Interactions
                .Where(interaction => interaction.PatientGuid == patientGuid && interaction.Card != null)
                .OrderByDescending(interaction => interaction.Date)
                .Select(interaction => interaction.Card)
                .FirstOrDefault();
        }
    }

    /// <summary>A stored patient.</summary>
    public class Patient
    {
        public Guid Guid { get; set; }
        public PatientDemographics Demographics { get; set; } = new PatientDemographics();

        /// <summary>The messages the patient's device is to show; null until saved first.</summary>
        public Encore.PatientDeviceMessage.Contract.PatientMessageSet Messages { get; set; }
    }

    /// <summary>A physician patients can be assigned to.</summary>
    public class Physician
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A stored interaction with a patient's device.</summary>
    public class Interaction
    {
        /// <summary>The number a performance check is known by; 0 for other interactions.</summary>
        public int Id { get; set; }
        public Guid Guid { get; set; }
        public Guid PatientGuid { get; set; }
        public InteractionTypes InteractionType { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }

        /// <summary>What else was stored with the interaction, shown in its report.</summary>
        public List<Setting> Details { get; set; } = new List<Setting>();

        /// <summary>For a card download, what the card held.</summary>
        public DataCard Card { get; set; }
    }

    /// <summary>The stored patients, and the one being viewed.</summary>
    public class PatientList
    {
        private static readonly PatientList _instance = new PatientList();

        public static PatientList Factory()
        {
            return _instance;
        }

        public Patient CurrentPatient { get; set; }
    }
}
