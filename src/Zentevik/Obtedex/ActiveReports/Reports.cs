/*
 * Builds the text of the patient reports. PatientReport's OnRun writes a heading (title, patient,
 * a device line when a device is given, a blank line) and then calls the subclass's WriteBody.
 * TherapyReport summarises, charts or lists the nights; SamplesReport gives the count, minimum,
 * mean and maximum of one night's samples; InteractionReport lists one interaction with its
 * details. PerformanceCheckReport adds a mask line ahead of the interaction's lines.
 */
using GrapeCity.ActiveReports;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>The patient as a report shows it.</summary>
    public class Patient
    {
        public string Name { get; set; }
        public string CurrentMaskDescription { get; set; }
    }

    /// <summary>The data of a performance check interaction.</summary>
    public class PerformanceCheckData
    {
        public EncoreLite.DAL.Interaction Interaction { get; set; }
    }
}

namespace Zentevik.Obtedex.ActiveReports.Interaction.PerformanceCheck
{
    using Zentevik.Obtedex.ActiveReports.DataContainers;

    /// <summary>The report of a performance check: the values the codes carried, and the patient's mask.</summary>
    public class PerformanceCheckReport : Therapy.InteractionReport
    {
        private readonly string _mask;

        public PerformanceCheckReport(string productName, PerformanceCheckData data, Patient patientData)
            : base(productName + " Performance Check", patientData.Name, data.Interaction)
        {
            _mask = patientData.CurrentMaskDescription;
        }

        protected override void WriteBody()
        {
            // Writing the mask before calling the base puts it first in the body; a null mask
            // reads "none prescribed".
            WriteLine("Mask: " + (_mask ?? "none prescribed"));
            base.WriteBody();
        }
    }
}

namespace Zentevik.Obtedex.ActiveReports.Therapy
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using EncoreLite.DAL;
    using global::Obtedex.EncoreBasic.Infrastructure;

    /// <summary>A report about one patient: its title, the patient and the device head the first page.</summary>
    public abstract class PatientReport : SectionReport
    {
        private readonly string _title;
        private readonly string _patientName;
        private readonly Device _device;

        protected PatientReport(string title, string patientName, Device device)
        {
            _title = title;
            _patientName = patientName;
            _device = device;
        }

        /// <summary>
        /// The heading always comes before the body, and the base writes nothing else, so a
        /// subclass's lines follow the blank line.
        /// </summary>
        protected override void OnRun()
        {
            WriteLine(_title);
            WriteLine("Patient: " + _patientName);
            if (_device != null)
            {
                WriteLine("Device: " + _device.Model + ", serial " + _device.Serial);
            }
            WriteLine(string.Empty);
            WriteBody();
        }

        protected abstract void WriteBody();

        /// <summary>
        /// Minutes become hours with one decimal and a point in every culture: 450 gives "7.5", and
        /// 95 gives "1.6".
        /// </summary>
        protected static string Hours(double minutes)
        {
            return (minutes / 60).ToString("0.0", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The summary, trend or detailed report of the nights of a download that fall in a period.</summary>
    public class TherapyReport : PatientReport
    {
        private readonly DateTime _from;
        private readonly DateTime _to;
        private readonly IList<Night> _nights;
        private readonly TherapyReportType _reportType;

        public TherapyReport(string title, string patientName, Device device, DateTime from, DateTime to, IList<Night> nights, TherapyReportType reportType)
            : base(title, patientName, device)
        {
            _from = from;
            _to = to;
            _nights = nights;
            _reportType = reportType;
        }

        protected override void WriteBody()
        {
            WriteLine("Period: " + _from.ToShortDateString() + " - " + _to.ToShortDateString());
            // Only nights with minutes above zero count as used. The summary is built from these,
            // while the trend and detail views use all nights.
            List<Night> used = _nights.Where(night => night.Minutes > 0).ToList();
            switch (_reportType)
            {
                case TherapyReportType.Summary:
                    // The period counts both end days: 1 to 7 January are 6 days apart, so 7
                    // nights.
                    WriteLine("Nights used: " + used.Count + " of " + ((_to - _from).Days + 1));
                    // Average throws on an empty sequence, so when no night was used the report
                    // shows 0 hours instead.
                    WriteLine("Average hours of use per night used: " + Hours(used.Count == 0 ? 0 : used.Average(night => night.Minutes)));
                    // 240 minutes is the four-hour mark.
                    WriteLine("Nights of 4 hours or more: " + used.Count(night => night.Minutes >= 240));
                    break;
                case TherapyReportType.Trend:
                    WriteLine("Hours of use per night");
                    foreach (Night night in _nights)
                    {
                        // Each row shows the hours padded to four characters and one # per full 30
                        // minutes: 95 minutes gives " 1.6" and ###.
                        WriteLine(night.Date.ToShortDateString() + "  " + Hours(night.Minutes).PadLeft(4) + "  " + new string('#', night.Minutes / 30));
                    }
                    break;
                // Any type other than Summary and Trend lists each night with the start and hours
                // of each session.
                default:
                    foreach (Night night in _nights)
                    {
                        WriteLine(night.Date.ToShortDateString());
                        foreach (Session session in night.Sessions)
                        {
                            WriteLine("  Session at " + session.Start.ToShortTimeString() + ", " + Hours(session.Minutes) + " hours");
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>The wave form or oximetry samples of one night, summarised.</summary>
    public class SamplesReport : PatientReport
    {
        private readonly DateTime _night;
        private readonly double[] _samples;

        public SamplesReport(string title, string patientName, Device device, DateTime night, double[] samples)
            : base(title, patientName, device)
        {
            _night = night;
            _samples = samples;
        }

        protected override void WriteBody()
        {
            WriteLine("Night: " + _night.ToShortDateString());
            WriteLine("Samples: " + _samples.Length);
            // Min, Average and Max throw on an empty array, so an empty night shows only a count
            // of 0.
            if (_samples.Length > 0)
            {
                // "0.##" keeps at most two decimals and drops trailing zeros: 92.456 gives
                // "92.46", and 93.0 gives "93".
                WriteLine("Minimum: " + _samples.Min().ToString("0.##", CultureInfo.InvariantCulture));
                WriteLine("Mean: " + _samples.Average().ToString("0.##", CultureInfo.InvariantCulture));
                WriteLine("Maximum: " + _samples.Max().ToString("0.##", CultureInfo.InvariantCulture));
            }
        }
    }

    /// <summary>One interaction: its type, date, description and the details stored with it.</summary>
    public class InteractionReport : PatientReport
    {
        private readonly Interaction _interaction;

        public InteractionReport(string title, string patientName, Interaction interaction)
            : base(title, patientName, null)
        {
            _interaction = interaction;
        }

        protected override void WriteBody()
        {
            WriteLine("Type: " + _interaction.InteractionType);
            WriteLine("Date: " + _interaction.Date);
            WriteLine("Description: " + _interaction.Description);
            // Each detail becomes one "Name: Value" line, in the order the interaction holds them.
            foreach (Setting detail in _interaction.Details)
            {
                WriteLine(detail.Name + ": " + detail.Value);
            }
        }
    }
}
