/*
 * Drives the PresetEditor dialog through EventsJournalPresetEditFactory and checks what reaches
 * EntityManager. A timer acts on the modal dialog from inside its message loop and finds controls
 * by their names. Test parallelization is off, so tests that share EntityManager, the events
 * service and Application.OpenForms run one at a time. The Page stub returns fixed filters and
 * events and Critical severity, and it ignores its setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;
using Brarovo.UI.VideoSpyControl;
using Brarovo.UI.VideoSpyControl.Properties;
using DevExpress.XtraEditors;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
	public class PresetEditorTests {
		/// <summary>
		/// The setters do nothing, so the page's values stay the ones in these fields.
		/// </summary>
		private class Page : IEventsJournalPagePreset {
			public Dictionary<String, String> Filters = new Dictionary<String, String> { { "station", "Bar" } };
			public List<String> Events = new List<String> { "orderPrechequed" };

			public Dictionary<String, String> GetCurrentFilters() { return this.Filters; }
			public void SetFilters(Dictionary<String, String> filters) { }
			public UserEventSeverity GetCurrentEventSeverity() { return UserEventSeverity.Critical; }
			public List<String> GetCurrentEventFilter() { return this.Events; }
			public void SetEventSeverity(UserEventSeverity eventSeverity) { }
			public void SetEventFilter(List<String> events) { }
		}

		private readonly Page page = new Page();

		/// <summary>
		/// Opens the dialog, and runs act on it once it is shown; a dialog that act leaves open is cancelled.
		/// </summary>
		private static void Drive(Action open, Action<PresetEditor> act) {
			// Errors from act are kept and rethrown after open returns, rather than being thrown
			// from the timer's handler.
			Exception error = null;
			var timer = new Timer { Interval = 50 };
			// The timer starts before open, and it ticks inside the modal dialog's message loop,
			// checking every 50 ms until a PresetEditor is open.
			timer.Tick += (sender, e) => {
				var editor = Application.OpenForms.OfType<PresetEditor>().FirstOrDefault();
				if (editor == null) {
					return;
				}
				// Stopping first means act runs once, even when act itself blocks on a message box
				// while the timer would otherwise keep ticking.
				timer.Stop();
				try {
					act(editor);
				} catch (Exception ex) {
					error = ex;
				}
				// If act left the dialog open, closing it cancels the dialog so that open returns.
				if (editor.DialogResult == DialogResult.None) {
					editor.Close();
				}
			};
			timer.Start();
			open();
			timer.Dispose();
			if (error != null) {
				throw new Exception("In the dialog", error);
			}
		}

		private static T Get<T>(Form editor, String name) where T : Control {
			// The search covers nested controls; Single throws if the name is missing or appears
			// twice.
			return (T)editor.Controls.Find(name, true).Single();
		}

		private static void SelectPeriod(Form editor, EventsJournalPresetTimeFilter filter) {
			var combo = Get<ComboBoxEdit>(editor, "comboBoxPeriod");
			// Filter == filter compares references, because the time filter class defines no
			// equality of its own.
			combo.EditValue = combo.Items.Cast<PresetEditor.TimeFilterWrapper>().Single(item => item.Filter == filter);
		}

		/// <summary>
		/// Clicks OK and returns the text of the message that it shows, closing the message.
		/// </summary>
		private static String ClickOkForMessage(Form editor) {
			String text = null;
			var timer = new Timer { Interval = 50 };
			timer.Tick += (sender, e) => {
				// The message box is found by its form's type name, and its text is read from a
				// private field by reflection. Closing it lets PerformClick return.
				var box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
				if (box != null) {
					timer.Stop();
					text = (String)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
					box.Close();
				}
			};
			timer.Start();
			// PerformClick blocks while the message box is up; the timer above ticks inside that
			// box's loop.
			Get<Button>(editor, "sbOk").PerformClick();
			timer.Dispose();
			return text;
		}

		private static EventsJournalPreset Store(bool system) {
			// Builds a preset with one event, empty filters and a 15-minute offset period, and
			// puts it straight into EntityManager.
			var preset = new EventsJournalPreset(Guid.NewGuid(), new LocalizableValue("Day"), system) {
				Events = new List<String> { "drawerOpened" },
				Filters = new Dictionary<String, String>(),
				PeriodFilter = EventsJournalPresetTimeFilter.OFFSET_MINUTES,
				PeriodFilterOffset = 15
			};
			EntityManager.INSTANCE.Update(preset);
			return preset;
		}

		[Fact]
		public void NewPresetTakesThePageValuesOnOkAndNothingOnCancel() {
			// Marking every stored preset deleted makes the new preset the only live one; the test
			// then expects the default box to start ticked.
			foreach (var stored in EntityManager.INSTANCE.GetAllNotDeleted<EventsJournalPreset>()) {
				stored.Deleted = true;
			}
			var factory = new EventsJournalPresetEditFactory(this.page);
			EventsJournalPreset created = null;
			Drive(() => created = factory.MakeNewEntity("Night"), editor => {
				Assert.Equal(Resources.NewPresetNameCaption, editor.Text);
				Assert.Equal("Night", Get<TextBox>(editor, "textBoxName").Text);
				Assert.True(Get<CheckBox>(editor, "checkBoxDefault").Checked);
				Get<CheckBox>(editor, "checkBoxFilters").Checked = true;
				Get<CheckBox>(editor, "checkBoxDate").Checked = true;
				SelectPeriod(editor, EventsJournalPresetTimeFilter.OFFSET_MINUTES);
				Get<TextBox>(editor, "textTime").Text = "30";
				Get<Button>(editor, "sbOk").PerformClick();
			});
			// The preset that was created must be the very instance held in EntityManager.
			Assert.Same(EntityManager.INSTANCE.Get<EventsJournalPreset>(created.Id), created);
			Assert.Equal("Night", created.NameLocal);
			Assert.True(created.System);
			// Same, not Equal: the preset is expected to hold the page's list itself.
			Assert.Same(this.page.Events, created.Events);
			Assert.Equal(UserEventSeverity.Critical, created.EventSeverity);
			Assert.Same(this.page.Filters, created.Filters);
			Assert.Same(EventsJournalPresetTimeFilter.OFFSET_MINUTES, created.PeriodFilter);
			Assert.Equal(30, created.PeriodFilterOffset);

			// Starting from created means Assert.Null proves that MakeNewEntity returned null on
			// cancel, not that it was never assigned.
			EventsJournalPreset cancelled = created;
			Drive(() => cancelled = factory.MakeNewEntity("Other"), editor => {
				Assert.False(Get<CheckBox>(editor, "checkBoxDefault").Checked);
				Get<Button>(editor, "sbCancel").PerformClick();
			});
			Assert.Null(cancelled);
			// Only "Night" stays live, so the cancelled dialog saved nothing.
			Assert.Single(EntityManager.INSTANCE.GetAllNotDeleted<EventsJournalPreset>());
		}

		[Fact]
		public void EditorShowsTheStoredPresetAndSavesTheChange() {
			var preset = Store(false);
			Drive(() => new EventsJournalPresetEditFactory(this.page).ShowEntityEditor(preset), editor => {
				Assert.Equal(Resources.EditPresetCaption, editor.Text);
				Assert.Equal("Day", Get<TextBox>(editor, "textBoxName").Text);
				Assert.False(Get<CheckBox>(editor, "checkBoxDefault").Checked);
				Assert.True(Get<CheckBox>(editor, "checkBoxEvents").Checked);
				Assert.True(Get<CheckBox>(editor, "checkBoxFilters").Checked);
				Assert.True(Get<CheckBox>(editor, "checkBoxDate").Checked);
				Assert.Equal(Resources.PresetEditorMinutesBeforeCurrentTime, Get<ComboBoxEdit>(editor, "comboBoxPeriod").EditValue.ToString());
				Assert.Equal("15", Get<TextBox>(editor, "textTime").Text);
				Assert.True(Get<TextBox>(editor, "textTime").Enabled);
				Get<TextBox>(editor, "textBoxName").Text = "Evening";
				// Unticking events and date should null Events, EventSeverity, PeriodFilter and
				// PeriodFilterOffset. Filters stay ticked, so the page's filters are stored.
				Get<CheckBox>(editor, "checkBoxEvents").Checked = false;
				Get<CheckBox>(editor, "checkBoxDate").Checked = false;
				Get<Button>(editor, "sbOk").PerformClick();
			});
			var stored = EntityManager.INSTANCE.Get<EventsJournalPreset>(preset.Id);
			Assert.Equal("Evening", stored.NameLocal);
			Assert.Null(stored.Events);
			Assert.Null(stored.EventSeverity);
			Assert.Same(this.page.Filters, stored.Filters);
			Assert.Null(stored.PeriodFilter);
			Assert.Null(stored.PeriodFilterOffset);
		}

		[Fact]
		public void ABlankNameOrAnUntickedDefaultKeepsTheDialogOpenAndSavesNothing() {
			var count = EntityManager.INSTANCE.GetAllNotDeleted<EventsJournalPreset>().Count;
			// A name of only a space counts as empty. The dialog must stay visible with no
			// DialogResult.
			Drive(() => new EventsJournalPresetEditFactory(this.page).MakeNewEntity(" "), editor => {
				Assert.Equal(Resources.PresetEditorEmptyName, ClickOkForMessage(editor));
				Assert.True(editor.Visible);
				Assert.Equal(DialogResult.None, editor.DialogResult);
			});
			Drive(() => new EventsJournalPresetEditFactory(this.page).MakeNewEntity("Night"), editor => {
				Get<CheckBox>(editor, "checkBoxDate").Checked = true;
				SelectPeriod(editor, EventsJournalPresetTimeFilter.OFFSET_MINUTES);
				// The offset period is chosen but the minutes box is left empty, which gives this
				// exact message.
				Assert.Equal("Enter a whole number of minutes.", ClickOkForMessage(editor));
			});
			Assert.Equal(count, EntityManager.INSTANCE.GetAllNotDeleted<EventsJournalPreset>().Count);

			var preset = Store(true);
			Drive(() => new EventsJournalPresetEditFactory(this.page).ShowEntityEditor(preset), editor => {
				// Unticking default on the system preset is refused. The assertions after the
				// dialog show that the new name was not copied either.
				Get<CheckBox>(editor, "checkBoxDefault").Checked = false;
				Get<TextBox>(editor, "textBoxName").Text = "Changed";
				Assert.Equal(Resources.NotFoundDefaultPreset, ClickOkForMessage(editor));
				Assert.True(editor.Visible);
			});
			Assert.True(preset.System);
			Assert.Equal("Day", preset.NameLocal);
		}

		[Fact]
		public void ThePeriodBoxAndThePeriodEnableTheirControls() {
			// Show is not modal here, so the controls are checked directly without a timer; the
			// using block disposes the form.
			using (var editor = new PresetEditor(this.page)) {
				editor.LoadData("Night");
				editor.Show();
				var group = Get<GroupBox>(editor, "groupBoxTime");
				var minutes = Get<TextBox>(editor, "textTime");
				Assert.False(group.Enabled);
				Get<CheckBox>(editor, "checkBoxDate").Checked = true;
				Assert.True(group.Enabled);
				Assert.False(minutes.Enabled);
				SelectPeriod(editor, EventsJournalPresetTimeFilter.OFFSET_MINUTES);
				Assert.True(minutes.Enabled);
				// The minutes box is expected to drop the letter and the minus sign that is not at
				// the start.
				minutes.Text = "1a-2";
				Assert.Equal("12", minutes.Text);
				SelectPeriod(editor, EventsJournalPresetTimeFilter.LAST_DAY);
				Assert.False(minutes.Enabled);
				Get<CheckBox>(editor, "checkBoxDate").Checked = false;
				Assert.False(group.Enabled);
			}
		}

		[Fact]
		public void GetDatePeriodGivesThePresetsPeriodOrNull() {
			var preset = new EventsJournalPreset(Guid.NewGuid(), new LocalizableValue("Week"), false);
			// A preset with no period gives null, and LAST_WEEK is expected to map to the
			// DatePeriod.LastWeek instance itself.
			Assert.Null(PresetEditor.GetDatePeriod(preset));
			preset.PeriodFilter = EventsJournalPresetTimeFilter.LAST_WEEK;
			Assert.Same(DatePeriod.LastWeek, PresetEditor.GetDatePeriod(preset));
		}
	}
}
