/*
 * Exercises the patient messages tab for a patient whose stored compliance download names a device
 * with ShowsPatientMessages set, checking what the grids show, what gets stored and what is
 * written to the card. The constructor seeds two patients but gives an interaction to the first
 * only, writes a card, starts the form with the first patient's name and selects the messages tab,
 * so each test begins there; Dispose closes the form. Most tests act through named controls and
 * read results back from EncoreDatabase.Current or DataCard.Read. The last test calls the
 * presenter's ValidateMessage and Message.CompareEncodableBits directly.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Encore.DataContainers;
using Encore.PatientDeviceMessage.Contract;
using EncoreLite.DAL;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Obtedex.EncoreBasic.DataCardUtilitiesView;
using Obtedex.EncoreBasic.PatientPresenter;
using Obtedex.EncoreBasic.PatientView;
using Xunit;
using Message = Encore.PatientDeviceMessage.Contract.Message;

namespace Tests
{
    /// <summary>The patient messages tab, through the detail view's messages view and the data card dialog.</summary>
    public class MessageTests : IDisposable
    {
        private readonly MainForm _form;
        private readonly Guid _patient;

        public MessageTests()
        {
            // The second patient gets no interaction, which is what the first test relies on to
            // show the no-device label for that patient.
            EncoreDatabase database = TestData.NewDatabase("Ada Lovelace", "Alan Turing");
            _patient = database.Patients[0].Guid;
            // The device on this card has ShowsPatientMessages set, and the first test expects the
            // messages grid to be visible for this patient and hidden for the second patient, who
            // has no such card.
            database.Interactions.Add(new Interaction { Guid = Guid.NewGuid(), PatientGuid = _patient, InteractionType = InteractionTypes.ComplianceDownload, Card = new DataCard { Device = new Device { Serial = "T100", ShowsPatientMessages = true } } });
            // Saving before TestData.Start puts the seeded interaction in the stored database
            // before the form opens.
            database.Save();
            TestData.WriteCard(TestData.Night("2026-11-02", 300));
            _form = TestData.Start("Lovelace, Ada");
            // Selecting the tab here spares each test from doing it.
            SelectMessagesTab();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>
        /// Looked up by name on each read, so after another patient is opened the test reads
        /// whatever messages view the form holds at that point.
        /// </summary>
        private PatientMessagesView Messages
        {
            get { return TestData.Find<PatientMessagesView>(_form, "patientMessagesView1"); }
        }

        private string Banner
        {
            // The banner text is the first child of the infoMessage control, so this throws if
            // that control has no children.
            get { return TestData.Find<Control>(Messages, "infoMessage").Controls[0].Text; }
        }

        private UltraGrid Canned
        {
            get { return TestData.Find<UltraGrid>(Messages, "ugPatientMessages"); }
        }

        private void SelectMessagesTab()
        {
            // DoEvents lets the tab change's handlers run before the test reads the view's
            // controls.
            TestData.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(_form, "patientTabs").Tabs["PatientMessages"].Selected = true;
            Application.DoEvents();
        }

        /// <summary>Turns a message on in the edited grid with a first date, an interval and a count.</summary>
        private static void TurnOn(UltraGridRow row, DateTime first, MessageIntervalDays interval, int count)
        {
            // The bound cells are set directly rather than through their editors. The date goes in
            // as a short date string, the same form in which the save test compares the expected
            // end date.
            row.Cells["MessageStateID"].Value = (int)MessageState.On;
            row.Cells["EffectiveDate"].Value = first.ToShortDateString();
            row.Cells["IntervalID"].Value = (int)interval;
            row.Cells["RecurrenceCount"].Value = count;
        }

        /// <summary>Clicks the cell into edit mode and gives its editor the value, as picking or typing it does.</summary>
        private static void EditCell(UltraGrid grid, UltraGridRow row, string key, object value)
        {
            // The UltraGrid wraps a DataGridView; the protected OnCellMouseClick is invoked by
            // reflection with the column found by key, the row's index and a left click at (1, 1).
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { new DataGridViewCellMouseEventArgs(view.Columns[key].Index, grid.Rows.IndexOf(row), 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            // The editing control opened by that click is taken to be the last child of the view.
            Control editor = view.Controls.Cast<Control>().Last();
            // Combo editors take the value as given; any other editor is expected to hold a text
            // box as its first child, so the value must then be a string or the cast throws.
            if (editor is UltraComboEditor)
            {
                ((UltraComboEditor)editor).Value = value;
            }
            else
            {
                editor.Controls[0].Text = (string)value;
            }
            // Pumping events lets the grid's change handlers run before the caller asserts on the
            // row.
            Application.DoEvents();
        }

        private PatientMessageSet Stored
        {
            // This is null when nothing has been saved for the patient, which the failed check
            // test uses to prove that no save happened.
            get { return EncoreDatabase.Current.FindPatient(_patient).Messages; }
        }

        [Fact]
        public void OnlyAPatientWhoseDeviceShowsMessagesGetsTheMessagesEveryCannedOneOff()
        {
            Assert.True(TestData.Find<Control>(Messages, "ugPatientMessages").Visible);
            // Every canned message starts Off; row 4 holds the text with the date placeholder.
            Assert.Equal(6, Canned.Rows.Count);
            Assert.All(Canned.Rows, row => Assert.Equal((int)MessageState.Off, row.Cells["MessageStateID"].Value));
            Assert.Equal("Your follow-up visit is on (date).", Canned.Rows[4].Cells["MessageText"].Value);

            // Opening the second patient replaces what the detail view shows, so the tab has to be
            // selected again.
            TestData.Open(_form, "Turing, Alan");
            SelectMessagesTab();
            Assert.True(TestData.Find<Control>(Messages, "lblNoNirvana").Visible);
            Assert.False(TestData.Find<Control>(Messages, "ugPatientMessages").Visible);
        }

        [Fact]
        public void SavedMessagesAreStoredActiveWithTheirEndDateAndCancelReloads()
        {
            // Tomorrow is used so the past-date check that the failed check test triggers cannot
            // reject the message.
            DateTime first = DateTime.Today.AddDays(1);
            TestData.Click(Messages, "btnEdit");
            // Weekly with a count of 3 gives an end date two intervals after the first: first + 2
            // × 7 = first + 14 days, as asserted below.
            TurnOn(Canned.Rows[0], first, MessageIntervalDays.Weekly, 3);
            TestData.Click(Messages, "btnSave");

            // Canned rows save with an ID one above their index: row 0 becomes 1 here, and row 2
            // becomes 3 in the send test.
            Message saved = Stored.Messages.Single();
            Assert.Equal(1, saved.MessageID);
            Assert.Equal(MessageStatus.Active, Stored.MessageInteraction.DeliveryStatus);
            Assert.Equal(first.AddDays(14).ToShortDateString(), Canned.Rows[0].Cells["ExpectedEndDate"].Value);
            Assert.Contains("saved, ready to send", Banner);

            TestData.Click(Messages, "btnEdit");
            // This change is made in edit mode and never saved, so Cancel must bring back the
            // stored Off state.
            Canned.Rows[1].Cells["MessageStateID"].Value = (int)MessageState.On;
            TestData.Click(Messages, "btnCancel");
            Assert.Equal((int)MessageState.Off, Canned.Rows[1].Cells["MessageStateID"].Value);
        }

        [Fact]
        public void EditingUnlocksOnRowsAndHoldsCountsAndCustomTextToTheirRules()
        {
            TestData.Click(Messages, "btnEdit");
            UltraGridRow row = Canned.Rows[0];
            // The interval cell stays locked while the row is Off.
            Assert.NotEqual(Activation.AllowEdit, row.Cells["Interval"].Activation);
            // Unlike TurnOn, this goes through the cell's editor, so the grid's handlers run and
            // turning the row On unlocks the interval.
            EditCell(Canned, row, "MessageState", (int)MessageState.On);
            Assert.Equal(Activation.AllowEdit, row.Cells["Interval"].Activation);
            EditCell(Canned, row, "Interval", (int)MessageIntervalDays.Weekly);
            // Picking Weekly makes the grid set a count of 2 without being asked.
            Assert.Equal(2, row.Cells["RecurrenceCount"].Value);
            EditCell(Canned, row, "Interval", (int)MessageIntervalDays.Once);
            EditCell(Canned, Canned.Rows[1], "MessageState", (int)MessageState.Off);
            // Switching back to Once set the count to 1; the edit on row 1 comes before this read.
            Assert.Equal(1, row.Cells["RecurrenceCount"].Value);

            UltraGrid custom = TestData.Find<UltraGrid>(Messages, "ugCustomMessages");
            EditCell(custom, custom.Rows[0], "MessageState", (int)MessageState.On);
            // Sixty plain letters and then fifty accented letters are typed; the test expects the
            // accented text cut to 45 characters and the warning label shown.
            EditCell(custom, custom.Rows[0], "MessageText", new string('a', 60));
            EditCell(custom, custom.Rows[0], "MessageText", new string('\u00e9', 50));
            Assert.Equal(new string('\u00e9', 45), custom.Rows[0].Cells["MessageText"].Text);
            Assert.True(TestData.Find<Control>(Messages, "lblMessageTextBoxWarning").Visible);
        }

        [Fact]
        public void AFailedCheckMarksTheRowsAndSavesNothing()
        {
            TestData.Click(Messages, "btnEdit");
            // Yesterday's date breaks the rule that the first display date must not be in the
            // past.
            TurnOn(Canned.Rows[0], DateTime.Today.AddDays(-1), MessageIntervalDays.Once, 1);
            UltraGrid custom = TestData.Find<UltraGrid>(Messages, "ugCustomMessages");
            // The custom row has no text, and a count of 1 with a repeating interval draws a count
            // error, as Monthly with 1 does in the last test, while Once with 1 passes there.
            TurnOn(custom.Rows[0], DateTime.Today, MessageIntervalDays.Daily, 1);
            TestData.Click(Messages, "btnSave");

            // Column errors are read from the DataRow behind each grid row, reached through
            // ListObject.
            DataRow pastDate = ((DataRowView)Canned.Rows[0].ListObject).Row;
            DataRow blankAndCount = ((DataRowView)custom.Rows[0].ListObject).Row;
            Assert.Equal("The first display date must not be in the past.", pastDate.GetColumnError("EffectiveDate"));
            Assert.Equal("The message text must not be blank.", blankAndCount.GetColumnError("MessageText"));
            Assert.NotEmpty(blankAndCount.GetColumnError("RecurrenceCount"));
            // Stored is null, so a failed check saves none of the messages, including the ones
            // that passed.
            Assert.Null(Stored);
        }

        [Fact]
        public void TurnOffAllSavesEveryMessageOffAndSendWritesTheSetOnTheCard()
        {
            TestData.Click(Messages, "btnEdit");
            TurnOn(Canned.Rows[2], DateTime.Today, MessageIntervalDays.Once, 1);
            // Clear factory messages is saved as part of the set and read back from the card as
            // ClearFactoryMessages.
            TestData.Find<CheckBox>(Messages, "chkClearFactoryMessages").Checked = true;
            TestData.Click(Messages, "btnSave");
            // The handler is registered before Send is clicked, because the data card dialog opens
            // during that click and pressing Write inside it performs the write.
            TestData.WhenShown<DataCardUtilsView>(dialog => TestData.Find<Button>(dialog, "btnWrite").PerformClick());
            TestData.Click(Messages, "btnSend");

            PatientMessageSet written = DataCard.Read().Messages;
            Assert.Equal(3, written.Messages.Single().MessageID);
            Assert.True(written.MessageInteraction.ClearFactoryMessages);
            // After the write the status is Delivered, where the save test shows Active after a
            // save alone.
            Assert.Equal(MessageStatus.Delivered, written.MessageInteraction.DeliveryStatus);
            Assert.Contains("written to the data card", Banner);

            TestData.Click(Messages, "btnEdit");
            // Turn off all saves an empty message list rather than clearing the set, so Stored is
            // not null here.
            TestData.Find<CheckBox>(Messages, "chkTurnoffGridMsgs").Checked = true;
            TestData.Click(Messages, "btnSave");
            Assert.Empty(Stored.Messages);
        }

        [Fact]
        public void ValidationNamesEachFaultAndCompareSeesOnlyWhatTheDeviceKeeps()
        {
            // The presenter is built over the live view and called directly, with no clicks
            // involved.
            var presenter = new PatientMessagesPresenter(Messages);
            DateTime today = DateTime.Today;

            Assert.Equal(new[] { MessageValidationResult.Ok }, presenter.ValidateMessage(new Message { MessageType = MessageType.CannedMessage, EffectiveDate = today, RecurrenceInterval = MessageIntervalDays.Once, RecurrenceCount = 1 }).ToArray());
            // Three faults come back in the order count, date, blank text, and the assertion pins
            // that order.
            Assert.Equal(new[] { MessageValidationResult.InvalidCount, MessageValidationResult.InvalidDate, MessageValidationResult.InvalidMessageTextBlank },
                presenter.ValidateMessage(new Message { MessageType = MessageType.CustomMessage, EffectiveDate = today.AddDays(-1), RecurrenceInterval = MessageIntervalDays.Monthly, RecurrenceCount = 1, MessageText = " " }).ToArray());

            var stored = new Message { MessageID = 1, MessageType = MessageType.CustomMessage, MessageText = "Hi", EffectiveDate = today, RecurrenceInterval = MessageIntervalDays.Daily, RecurrenceCount = 2 };
            // Five hours added to the date and PreemptiveMessage both make no difference to the
            // comparison, while different text on the next line does.
            Assert.True(Message.CompareEncodableBits(stored, new Message { MessageID = 1, MessageType = MessageType.CustomMessage, MessageText = "Hi", EffectiveDate = today.AddHours(5), RecurrenceInterval = MessageIntervalDays.Daily, RecurrenceCount = 2, PreemptiveMessage = true }));
            Assert.False(Message.CompareEncodableBits(stored, new Message { MessageID = 1, MessageType = MessageType.CustomMessage, MessageText = "Hello", EffectiveDate = today, RecurrenceInterval = MessageIntervalDays.Daily, RecurrenceCount = 2 }));
        }
    }
}
