/*
 * Connects the patient detail view to the data behind EncoreDatabase.Current: it reads patients,
 * interactions and physicians, changes them, and writes each change with Save straight away.
 * GetPatientDetail has to run first, since it records the patient guid and demographics that
 * history, export and report titles read later, and it sets the patient list's current patient,
 * which the performance check report reads. Reports are built, run and handed back for the view to
 * show or print, and deleting a patient is announced through EventManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Encore.DataContainers;
using EncoreLite.DAL;
using EncoreLite.DataContainers;
using GrapeCity.ActiveReports;
using Obtedex.EncoreBasic.Infrastructure;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Obtedex.EncoreBasic.PatientView.Properties;
using Obtedex.EncoreBasic.PatientViewInterface;
using Encore.Logger;
using Zentevik.Obtedex.ActiveReports.Therapy;
using Zentevik.Obtedex.ActiveReports.Interaction.PerformanceCheck;
using Encore.ReportsManagement.Contract.Factories;
using Encore.ReportsManagement.Contract.Interfaces;
using EncoreLite.BL;

namespace Obtedex.EncoreBasic.PatientPresenter
{
    /// <summary>Loads, saves and deletes a patient and what belongs to the patient.</summary>
    public class PatientDetailPresenter
    {
        /// <summary>The characters an address may hold besides letters, digits and spaces.</summary>
        private const string AddressPunctuation = ".,-'#/&()";

        /// <summary>
        /// Every result reaches the user through this view; the presenter never touches controls
        /// itself.
        /// </summary>
        private readonly IPatientDetailView _view;
        /// <summary>
        /// Set only by GetPatientDetail and Guid.Empty until then; history, export and download
        /// deletion all work on this patient.
        /// </summary>
        private Guid _patientGuid;

        public PatientDetailPresenter(IPatientDetailView view)
        {
            _view = view;
        }

        /// <summary>The demographics of the patient loaded last.</summary>
        public PatientDemographics Demographics { get; private set; }

        /// <summary>
        /// Read on every use, so each call works on whatever database is current at that moment.
        /// </summary>
        private static EncoreDatabase Database
        {
            get { return EncoreDatabase.Current; }
        }

        public EncoreBasicSettings GetSettings()
        {
            return Database.Settings;
        }

        /// <summary>Shows the stored patient; an unknown patient leaves the view as it is.</summary>
        public void GetPatientDetail(Guid patientGuid)
        {
            // The guid is kept even when no patient is found, so later history and export calls
            // use it.
            _patientGuid = patientGuid;
            Patient patient = Database.FindPatient(patientGuid);
            // Set even to null; GetInteractionReport later reads this current patient for the mask
            // description.
            PatientList.Factory().CurrentPatient = patient;
            if (patient != null)
            {
                // When the patient is not found, Demographics keeps the previous patient's values.
                // PatientName, and so every therapy and samples report, needs it set at least
                // once.
                Demographics = patient.Demographics;
                _view.SetPatientDetailValues(new PatientData { Demographics = patient.Demographics });
            }
        }

        /// <summary>Shows the patient's interactions, newest first; a card download offers its reports and icons.</summary>
        public void GetPatientHistory()
        {
            // Interactions without a card still get a summary link, but no trend, detailed or
            // delete link, and their therapy start and end both fall back to the interaction date.
            // Waveform and oximetry flags are true when any night has at least one sample.
            _view.SetPatientHistory(Database.Interactions
                .Where(interaction => interaction.PatientGuid == _patientGuid)
                .OrderByDescending(interaction => interaction.Date)
                .Select(interaction => new HistoryGridItem
                {
                    InteractionGUID = interaction.Guid,
                    DownloadDate = interaction.Date,
                    InteractionType = interaction.InteractionType,
                    Type = interaction.InteractionType.ToString(),
                    TypeDescription = interaction.InteractionType.ToString(),
                    Description = interaction.Description,
                    SummaryReport = Resources.SummaryReport,
                    TrendReport = interaction.Card == null ? null : Resources.TrendReport,
                    DetailReport = interaction.Card == null ? null : Resources.DetailedReport,
                    Delete = interaction.Card == null ? null : Resources.Delete,
                    TherapyStartDate = interaction.Card == null ? interaction.Date : interaction.Card.TherapyStartDate,
                    TherapyEndDate = interaction.Card == null ? interaction.Date : interaction.Card.TherapyEndDate,
                    HasWaveFormData = interaction.Card != null && interaction.Card.Nights.Any(night => night.WaveForm.Length > 0),
                    HasOximetryData = interaction.Card != null && interaction.Card.Nights.Any(night => night.Oximetry.Length > 0)
                }).ToList());
        }

        /// <summary>True when every part of the address holds only letters, digits, spaces and common punctuation.</summary>
        public bool IsAddressValid(AddressData address)
        {
            // Null parts count as empty and pass. Example: "12 Main St., Apt #4" passes, "Main St;
            // 5" fails on ';'. char.IsLetterOrDigit also accepts non-Latin letters.
            return new[] { address.Street1, address.Street2, address.City, address.State, address.PostalCode, address.Country }
                .All(part => (part ?? string.Empty).All(c => char.IsLetterOrDigit(c) || c == ' ' || AddressPunctuation.IndexOf(c) >= 0));
        }

        /// <summary>Stores a new patient under a new Guid, which is handed back.</summary>
        public bool SavePatientDemographics(PatientDemographics demographics, ref Guid patientGuid)
        {
            // Whatever guid the caller passed in is overwritten, and the method returns true
            // whenever Save does not throw.
            patientGuid = Guid.NewGuid();
            Database.Patients.Add(new Patient { Guid = patientGuid, Demographics = demographics });
            Database.Save();
            return true;
        }

        public bool UpdatePatientDemographics(PatientDemographics demographics, Guid patientGuid)
        {
            // An unknown patient returns false and nothing is saved.
            Patient patient = Database.FindPatient(patientGuid);
            if (patient == null)
            {
                return false;
            }
            patient.Demographics = demographics;
            Database.Save();
            return true;
        }

        public void PopulateCountryList()
        {
            _view.CountryList = PresenterUtilities.PopulateListFromEnum(typeof(Country));
        }

        public void PopulatePhysicianList()
        {
            _view.PhysicianList = Database.Physicians.Select(physician => new KeyValuePair<string, Guid>(physician.Name, physician.Guid)).ToList();
        }

        public string GetPhysicianName(Guid physicianGuid)
        {
            // An unknown guid gives an empty string rather than null.
            Physician physician = Database.Physicians.FirstOrDefault(p => p.Guid == physicianGuid);
            return physician == null ? string.Empty : physician.Name;
        }

        public void PatientListRequest()
        {
            EventManager.RaisePatientListRequested(this, EventArgs.Empty);
        }

        /// <summary>Deletes the patient and all the patient's interactions.</summary>
        public bool DeletePatient(Guid patientGuid)
        {
            // RemoveAll returns how many patients went. With none removed, nothing else runs: no
            // save and no event.
            if (Database.Patients.RemoveAll(patient => patient.Guid == patientGuid) == 0)
            {
                return false;
            }
            // Removed in the same save, so no interaction is left pointing at a deleted patient.
            Database.Interactions.RemoveAll(interaction => interaction.PatientGuid == patientGuid);
            Database.Save();
            // Raised after Save, so listeners that reload see the patient gone.
            EventManager.RaisePatientDeleted(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Reloads the section the user turned to and puts its info text back.</summary>
        public void PatientSectionChanged(PatientSections section)
        {
            // Takes the guid from the view, not from the field GetPatientDetail set.
            Guid patientGuid = _view.PatientGUID;
            // TherapyData and NotesReminders have no case here, so switching to them reloads
            // nothing. In every case, reload runs before restore, so the restored info text is the
            // last text set.
            switch (section)
            {
                case PatientSections.Overview:
                    _view.ReloadPatientOverview(patientGuid);
                    _view.RestoreOverviewInfo();
                    break;
                case PatientSections.Prescription:
                    _view.ReloadPatientPrescriptions(patientGuid);
                    _view.RestorePatientPrescriptionsInfoText();
                    break;
                case PatientSections.History:
                    _view.ReloadPatientHistory(patientGuid);
                    _view.RestorePatientHistoryInfoText();
                    break;
                case PatientSections.Profile:
                    _view.ReloadPatientProfile(patientGuid);
                    _view.RestorePatientProfileInfoText();
                    break;
                case PatientSections.Settings:
                    _view.ReloadPatientSettings(patientGuid);
                    _view.RestorePatientSettingsInfoText();
                    break;
                case PatientSections.PatientMessages:
                    _view.ReloadPatientMessages(patientGuid);
                    _view.RestorePatientMessages();
                    break;
            }
        }

        /// <summary>Deletes the download with its data and shows the history without it.</summary>
        public void DeleteDownload(Guid downloadGuid)
        {
            // An unknown guid removes nothing, but the save and the history refresh still run.
            Database.Interactions.RemoveAll(interaction => interaction.Guid == downloadGuid);
            Database.Save();
            // Refreshes the history of the patient last loaded, not of the download's own patient.
            GetPatientHistory();
        }

        /// <summary>
        /// The report of an interaction that is not a therapy download, which the program stores for
        /// performance checks only; null for an unknown interaction.
        /// </summary>
        public SectionReport GetInteractionReport(Guid interactionGuid)
        {
            // Returns null for an unknown interaction.
            Interaction interaction = FindInteraction(interactionGuid);
            if (interaction == null)
            {
                return null;
            }
            IRetrieveInteractionReportData data = ReportsManagementFactory.GetObject<IRetrieveInteractionReportData>();
            Zentevik.Obtedex.ActiveReports.DataContainers.Patient patient = data.GetPatientData(1);
            // Depends on the current patient set by GetPatientDetail.
            patient.CurrentMaskDescription = InteractionsFacade.GetLastMaskPrescriptionforCurrentPatient(PatientList.Factory().CurrentPatient);
            return new PerformanceCheckReport(PresenterUtilities.ProductName, data.GetPerformanceCheckInteractionData(interaction.Id, 1), patient);
        }

        public SectionReport GetComplianceDownloadReport(Guid downloadGuid, TherapyReportType reportType)
        {
            // Covers the card's whole therapy period. The interaction must exist and have a card,
            // or this throws.
            DataCard card = FindInteraction(downloadGuid).Card;
            return GetComplianceDownloadReport(downloadGuid, card.TherapyStartDate, card.TherapyEndDate, reportType);
        }

        /// <summary>The report of the download's nights from the first date to the last, both included.</summary>
        public SectionReport GetComplianceDownloadReport(Guid downloadGuid, DateTime fromDate, DateTime toDate, TherapyReportType reportType)
        {
            DataCard card = FindInteraction(downloadGuid).Card;
            // Summary and Trend get their own titles; Compliance, Waveform and Oximetry all fall
            // to the detailed title.
            string title = reportType == TherapyReportType.Summary ? Resources.SummaryReport
                : reportType == TherapyReportType.Trend ? Resources.TrendReport : Resources.DetailedReport;
            // Both ends are cut to the day and compared inclusively. Example: from 18:00 one day
            // to 08:00 two days later keeps the nights of all three days.
            var report = new TherapyReport(title, PatientName, card.Device, fromDate.Date, toDate.Date,
                card.Nights.Where(night => night.Date >= fromDate.Date && night.Date <= toDate.Date).OrderBy(night => night.Date).ToList(), reportType);
            // Running here builds the pages before the caller views or prints the report.
            report.Run();
            return report;
        }

        /// <summary>Prints the report after the print dialog; a printer that fails, or none, is an error.</summary>
        public PrintAction PrintReport(SectionReport report)
        {
            try
            {
                // Print(true) shows the print dialog first; a false result means the user
                // cancelled. Any exception is logged and reported as Error rather than thrown.
                return report.Print(true) ? PrintAction.Printed : PrintAction.Cancel;
            }
            catch (Exception ex)
            {
                Log.LogError("Error printing a report.", ex, typeof(PatientDetailPresenter));
                return PrintAction.Error;
            }
        }

        public IList<DateTime> GetWaveFormDatesForInteraction(Guid interactionGuid)
        {
            return GetSampleDates(interactionGuid, night => night.WaveForm);
        }

        public SectionReport GetWaveFormReport(Guid interactionGuid, DateTime date)
        {
            return GetSamplesReport(interactionGuid, date, Resources.WaveFormReport, night => night.WaveForm);
        }

        public IList<DateTime> GetOximetryDatesForInteraction(Guid interactionGuid)
        {
            return GetSampleDates(interactionGuid, night => night.Oximetry);
        }

        public SectionReport GetOximetryReport(Guid interactionGuid, DateTime date)
        {
            return GetSamplesReport(interactionGuid, date, Resources.OximetryReport, night => night.Oximetry);
        }

        /// <summary>The nights of the download that carry such samples, in date order.</summary>
        private static IList<DateTime> GetSampleDates(Guid interactionGuid, Func<Night, double[]> samples)
        {
            // The interaction must exist and have a card. Dates come back sorted even if the
            // card's nights are not.
            return FindInteraction(interactionGuid).Card.Nights.Where(night => samples(night).Length > 0).Select(night => night.Date).OrderBy(date => date).ToList();
        }

        private SectionReport GetSamplesReport(Guid interactionGuid, DateTime date, string title, Func<Night, double[]> samples)
        {
            DataCard card = FindInteraction(interactionGuid).Card;
            // First throws when no night falls on that date, so the date should come from the
            // matching Get...Dates method.
            var report = new SamplesReport(title, PatientName, card.Device, date, samples(card.Nights.First(night => night.Date == date.Date)));
            report.Run();
            return report;
        }

        private static Interaction FindInteraction(Guid interactionGuid)
        {
            // Null when no interaction has that guid; callers other than GetInteractionReport do
            // not check.
            return Database.Interactions.FirstOrDefault(interaction => interaction.Guid == interactionGuid);
        }

        private string PatientName
        {
            // Joins first and last name with a space; empty names leave just the space.
            get { return Demographics.FirstName + " " + Demographics.LastName; }
        }

        /// <summary>
        /// A file name every system accepts: no characters a file name cannot hold, no trailing dots
        /// or spaces, not a reserved device name, and at most 100 characters.
        /// </summary>
        public string CreateSafeFileName(string fileName)
        {
            // Invalid characters are dropped before the 100-character cut, and trailing dots and
            // spaces are trimmed after it. Example on Windows: "Report: J. Smith." becomes "Report
            // J. Smith". A name of only such characters becomes empty.
            string safe = new string(fileName.Where(c => Array.IndexOf(Path.GetInvalidFileNameChars(), c) < 0).Take(100).ToArray()).TrimEnd('.', ' ');
            // Only the whole name is checked: "com1" becomes "_com1".
            return Regex.IsMatch(safe, "^(CON|PRN|AUX|NUL|COM[0-9]|LPT[0-9])$", RegexOptions.IgnoreCase) ? "_" + safe : safe;
        }

        /// <summary>
        /// Writes the patient and every interaction with its stored data to an XML file (the README
        /// tells its format). An interaction that cannot be written is left out and the rest written.
        /// </summary>
        public ExportResults ExportPatient(string fileName)
        {
            bool withErrors = false;
            try
            {
                // Creating the writer creates or overwrites the file. Disposing it closes the root
                // element and the file.
                using (XmlWriter writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
                {
                    writer.WriteStartElement("PatientExport");
                    new XmlSerializer(typeof(Patient)).Serialize(writer, Database.FindPatient(_patientGuid));
                    foreach (Interaction interaction in Database.Interactions.Where(interaction => interaction.PatientGuid == _patientGuid))
                    {
                        // Each interaction is serialized into its own buffer first, so a failure
                        // halfway leaves no partial XML in the file.
                        var text = new StringWriter();
                        try
                        {
                            // Without a declaration, the fragment can sit inside the root element.
                            using (XmlWriter part = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
                            {
                                new XmlSerializer(typeof(Interaction)).Serialize(part, interaction);
                            }
                        }
                        catch (InvalidOperationException ex)
                        {
                            Log.LogError("Error exporting an interaction.", ex, typeof(PatientDetailPresenter));
                            withErrors = true;
                            continue;
                        }
                        // WriteRaw copies the finished fragment unchecked, so it must already be
                        // well-formed.
                        writer.WriteRaw(text.ToString());
                    }
                    writer.WriteEndElement();
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Log.LogError("Error exporting a patient.", ex, typeof(PatientDetailPresenter));
                return ExportResults.Failed;
            }
            return withErrors ? ExportResults.SuccessfulWithErrors : ExportResults.Successful;
        }
    }
}
