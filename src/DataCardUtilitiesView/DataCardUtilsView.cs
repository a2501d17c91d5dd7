/*
 * A dialog that reads the patient's data card once, when it is built, and offers a page for each
 * action asked for: storing the card as a compliance download, or writing the latest prescription
 * and saved messages onto the card. The constructor adds the pages with their buttons turned off,
 * and ReadCard turns them on only after the card has been read into _card, so the two handlers can
 * rely on it. A successful action sets _done and closes with OK. Any other close raises an info
 * message with the cancellation text chosen while the pages were added.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Encore.DataContainers;
using Encore.PatientDeviceMessage.Contract;
using EncoreLite.DAL;
using Obtedex.EncoreBasic.Infrastructure;
using Obtedex.EncoreBasic.Infrastructure.DataContainers;
using Obtedex.EncoreBasic.Infrastructure.Utilities;
using Obtedex.EncoreBasic.PatientView.Properties;

namespace Obtedex.EncoreBasic.DataCardUtilitiesView
{
    /// <summary>The pages of the data card dialog.</summary>
    public enum DataCardUtilTabs
    {
        Download,
        /// <summary>
        /// The constructor adds pages only for Download, PatientMessage and Prescription; Advanced,
        /// Configuration and Resync are accepted and add nothing.
        /// </summary>
        Advanced,
        Configuration,
        Resync,
        PatientMessage,
        Prescription
    }

    /// <summary>
    /// Reads the patient's data card and writes to it. The array names the pages to show; pages this
    /// dialog does not have are skipped.
    /// </summary>
    public class DataCardUtilsView : Form
    {
        private readonly Guid _patientGuid;
        private readonly TabControl _pages = new TabControl { Dock = DockStyle.Fill };
        /// <summary>
        /// ReadCard writes either the card summary or the card-not-found message here.
        /// </summary>
        private readonly TextBox _preview = new TextBox { Name = "txtPreview", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        /// <summary>
        /// Stays null when the read fails; both handlers use it without a check because their
        /// buttons are enabled only after a successful read.
        /// </summary>
        private DataCard _card;
        /// <summary>
        /// Set only by a handler that finished, and read in OnFormClosed to decide whether the
        /// close counts as a cancellation.
        /// </summary>
        private bool _done;
        /// <summary>
        /// When both pages are added, the download text wins; when no page is added, it stays null.
        /// </summary>
        private string _cancelledText;

        public DataCardUtilsView(Guid patientGuid, DataCardUtilTabs[] tabs)
        {
            _patientGuid = patientGuid;
            Text = Resources.DownloadPreviewFormHeader;
            ClientSize = new Size(460, 320);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;

            // DialogResult.Cancel on the button and CancelButton make both a click and Escape
            // close the form, with _done still false.
            var exit = new Button { Name = "btnExit", Text = Resources.DataCardUtils_Exit, DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            CancelButton = exit;
            // _pages is added before the exit button because WinForms docks from the last added
            // control to the first, so the Fill control takes what remains after the bottom
            // button.
            Controls.Add(_pages);
            Controls.Add(exit);

            if (tabs.Contains(DataCardUtilTabs.Download))
            {
                AddPage(Resources.DataCardUtils_Download, "btnDownload", DownloadCard);
                _cancelledText = Resources.DownloadOperationCancelled;
            }
            // One write page serves both tabs, since WriteCard writes the prescription and the
            // messages together.
            if (tabs.Contains(DataCardUtilTabs.PatientMessage) || tabs.Contains(DataCardUtilTabs.Prescription))
            {
                AddPage(Resources.DataCardUtils_Write, "btnWrite", WriteCard);
                _cancelledText = _cancelledText ?? Resources.SendOperationCancelled;
            }
            // Runs after the pages exist, because it enables their buttons.
            ReadCard();
        }

        /// <summary>
        /// Each page gets exactly one button, created disabled; ReadCard depends on there being one
        /// through Single().
        /// </summary>
        private void AddPage(string text, string buttonName, EventHandler action)
        {
            var button = new Button { Name = buttonName, Text = text, Dock = DockStyle.Bottom, Enabled = false };
            button.Click += action;
            var page = new TabPage(text);
            page.Controls.Add(_preview);
            page.Controls.Add(button);
            _pages.TabPages.Add(page);
        }

        /// <summary>Shows what the card holds; without a readable card the page says so and its button stays off.</summary>
        private void ReadCard()
        {
            // Only these three failures are caught: a missing file, a malformed XML card
            // (XmlSerializer reports it as InvalidOperationException) and denied access. Any other
            // exception leaves the constructor.
            try
            {
                _card = DataCard.Read();
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidOperationException || ex is UnauthorizedAccessException)
            {
                _preview.Text = string.Format(Resources.DataCardNotFound, DataCard.Folder);
                // Returning here keeps every action button disabled.
                return;
            }
            // Four lines: model and serial; the settings as "Name Value" joined by commas; the
            // night count with the first and last night (with no nights, today twice); and how
            // many nights carry wave form or oximetry samples, e.g. "Wave form: 2 nights,
            // oximetry: 0 nights".
            _preview.Text = string.Join(Environment.NewLine,
                _card.Device.Model + " " + _card.Device.Serial,
                string.Join(", ", _card.Prescription.Select(setting => setting.Name + " " + setting.Value)),
                _card.Nights.Count + " nights: " + _card.TherapyStartDate.ToShortDateString() + " - " + _card.TherapyEndDate.ToShortDateString(),
                "Wave form: " + _card.Nights.Count(night => night.WaveForm.Length > 0) + " nights, oximetry: " + _card.Nights.Count(night => night.Oximetry.Length > 0) + " nights");
            foreach (TabPage page in _pages.TabPages)
            {
                page.Controls.OfType<Button>().Single().Enabled = true;
            }
        }

        /// <summary>Stores what the card holds as a compliance download of the patient, then closes.</summary>
        private void DownloadCard(object sender, EventArgs e)
        {
            EncoreDatabase database = EncoreDatabase.Current;
            // The interaction keeps the read card object itself as Card; LatestCard later picks
            // the newest such interaction by Date.
            database.Interactions.Add(new Interaction
            {
                Guid = Guid.NewGuid(),
                PatientGuid = _patientGuid,
                InteractionType = InteractionTypes.ComplianceDownload,
                Date = DateTime.Now,
                Description = _card.Device.Model + " " + _card.Device.Serial,
                Card = _card
            });
            database.Save();
            _done = true;
            // Setting DialogResult closes a dialog shown modally.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes the prescription of the patient's latest download and the patient's saved messages
        /// onto the card; the messages are then delivered.
        /// </summary>
        private void WriteCard(object sender, EventArgs e)
        {
            EncoreDatabase database = EncoreDatabase.Current;
            // Null before the patient's first download; the card then keeps the prescription it
            // was read with.
            DataCard latest = database.LatestCard(_patientGuid);
            if (latest != null)
            {
                _card.Prescription = latest.Prescription;
            }
            // This is the patient's own stored message set, not a copy, so marking it Delivered
            // below also changes the stored record.
            _card.Messages = database.FindPatient(_patientGuid).Messages;
            if (_card.Messages != null)
            {
                _card.Messages.MessageInteraction.DeliveryStatus = MessageStatus.Delivered;
                _card.Messages.MessageInteraction.DeliveryStateTime = DateTime.UtcNow;
            }
            // The card is written before the database is saved, so if the write throws, the
            // Delivered status is not persisted.
            _card.Write();
            database.Save();
            _done = true;
            DialogResult = DialogResult.OK;
        }

        /// <summary>Closing without a download or write tells the patient view it was cancelled.</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // False for every close other than a finished action, including a close after a failed
            // read.
            if (!_done)
            {
                EventManager.RaiseDisplayInfoMessage(this, new InfoMessageEventArgs(new InfoMessageData
                {
                    InfoText = _cancelledText,
                    InfoForeColor = EncoreBasicColor.ErrorForeColor,
                    InfoBackColor = EncoreBasicColor.ErrorBackColor
                }));
            }
        }
    }
}
