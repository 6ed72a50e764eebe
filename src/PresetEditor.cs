/*
 * Dialog that edits or creates an events journal preset: its name, the default flag, and whether
 * to store the page's event filter, field filters and a time period. LoadData, called after the
 * constructor, fills the controls. On OK, CheckPreset validates the input, then sbOk_Click copies
 * the chosen parts into the preset and sends it to the events service. The dialog closes with OK
 * only if that call succeeds. A static period table feeds the combo box and GetDatePeriod.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;
using Brarovo.Windows.Forms.Helper;

namespace Brarovo.UI.VideoSpyControl {
	public partial class PresetEditor : XtraForm {
		/// <summary>
		/// Combo box item that pairs a stored time filter with its date period; the combo shows the
		/// period's own text unless a custom name is given.
		/// </summary>
		internal class TimeFilterWrapper {
			public TimeFilterWrapper(DatePeriod datePeriod, String customName = null) {
				this.DatePeriod = datePeriod;
				this.customName = customName ?? datePeriod.ToString();
			}
			private readonly String customName;

			public EventsJournalPresetTimeFilter Filter { get; set; }
			public DatePeriod DatePeriod { get; private set; }

			public override string ToString() {
				return customName;
			}
		}

		private EventsJournalPreset preset;

		private IEventsJournalPagePreset page;

		/// <summary>
		/// Built once for the type; its wrapper instances are the combo items themselves, so
		/// LoadData can select one by assigning it as EditValue.
		/// </summary>
		private static Dictionary<EventsJournalPresetTimeFilter, TimeFilterWrapper> supportedPeriods = new Dictionary<EventsJournalPresetTimeFilter, TimeFilterWrapper>();

		static PresetEditor() {
			supportedPeriods.Add(EventsJournalPresetTimeFilter.CURRENT_DAY, new TimeFilterWrapper(DatePeriod.CurrentDay));
			supportedPeriods.Add(EventsJournalPresetTimeFilter.CURRENT_MONTH, new TimeFilterWrapper(DatePeriod.CurrentMonth));
			supportedPeriods.Add(EventsJournalPresetTimeFilter.CURRENT_YEAR, new TimeFilterWrapper(DatePeriod.CurrentYear));
			supportedPeriods.Add(EventsJournalPresetTimeFilter.LAST_DAY, new TimeFilterWrapper(DatePeriod.LastDay));
			supportedPeriods.Add(EventsJournalPresetTimeFilter.LAST_WEEK, new TimeFilterWrapper(DatePeriod.LastWeek));
			supportedPeriods.Add(EventsJournalPresetTimeFilter.LAST_MONTH, new TimeFilterWrapper(DatePeriod.LastMonth));
			supportedPeriods.Add(EventsJournalPresetTimeFilter.OFFSET_MINUTES, new TimeFilterWrapper(DatePeriod.Custom, Properties.Resources.PresetEditorMinutesBeforeCurrentTime));

			// Each wrapper learns its own key, so a selected combo item can be written straight
			// back as the preset's PeriodFilter.
			foreach (var item in supportedPeriods) {
				item.Value.Filter = item.Key;
			}
		}

		public PresetEditor(IEventsJournalPagePreset page) {
			this.InitializeComponent();
			this.page = page;

			comboBoxPeriod.Properties.Items.AddRange(supportedPeriods.Values);

			// Set before the handler is attached, so comboBoxPeriod_SelectedValueChanged does not
			// run for this default choice.
			comboBoxPeriod.EditValue = supportedPeriods[EventsJournalPresetTimeFilter.CURRENT_DAY];
			comboBoxPeriod.SelectedValueChanged += comboBoxPeriod_SelectedValueChanged;
		}

		public void LoadData(EventsJournalPreset preset) {
			this.preset = preset;

			//Заголовок окна
			this.Text = Properties.Resources.EditPresetCaption;
			textBoxName.Text = preset.NameLocal;

			checkBoxDefault.Checked = preset.System;
			checkBoxEvents.Checked = preset.IsEventsSavingEnabled;
			// Field filters count as included whenever the preset has a Filters dictionary, even
			// an empty one.
			checkBoxFilters.Checked = preset.Filters != null;

			TimeFilterWrapper dp;

			//Если есть поддерживаемый PeriodFilter, то выбираем его и ставим галку на время
			if (preset.PeriodFilter != null && supportedPeriods.TryGetValue(preset.PeriodFilter, out dp)) {
				comboBoxPeriod.EditValue = dp;
				checkBoxDate.Checked = true;

				if (preset.PeriodFilter.Offset) {
					textTime.Enabled = true;
					// A missing offset is shown as 0.
					textTime.Text = preset.PeriodFilterOffset.GetValueOrDefault().ToString();
				}
			}
		}

		public void LoadData(string name) {
			textBoxName.Text = name;
			this.Text = Properties.Resources.NewPresetNameCaption;
			// The first preset ever created is proposed as the default one.
			this.checkBoxDefault.Checked = EntityManager.INSTANCE.GetAllNotDeleted<EventsJournalPreset>().Count == 0;
		}

		public EventsJournalPreset Preset {
			get { return preset; }
		}

		private Boolean CheckPreset() {
			// A preset that is already the default cannot lose that flag in this dialog.
			if (preset != null && preset.System && !checkBoxDefault.Checked) {
				GuiUtil.ShowInfoMessage(this, Properties.Resources.NotFoundDefaultPreset);
				checkBoxDefault.Focus();
				return false;
			}

			// The name is checked before it is assigned, so a rejected blank name leaves the preset
			// object as it was.
			if (String.IsNullOrEmpty(textBoxName.Text.Trim())) {
				GuiUtil.ShowInfoMessage(this, Properties.Resources.PresetEditorEmptyName);
				textBoxName.Focus();
				return false;
			}

			// The minutes field is enabled only for an offset period, and then it must hold a whole
			// number.
			int minutes;
			if (checkBoxDate.Checked && textTime.Enabled && !Int32.TryParse(textTime.Text, out minutes)) {
				GuiUtil.ShowInfoMessage(this, textTime.Properties.ErrorMessage);
				textTime.Focus();
				return false;
			}

			// A new preset is created only once validation of the default flag, the name and the
			// minutes has passed.
			if (preset == null) {
				preset = new EventsJournalPreset(Guid.NewGuid(), new LocalizableValue(textBoxName.Text), checkBoxDefault.Checked);
			}

			// For an existing preset the name and default flag are overwritten only after every
			// check has passed.
			preset.Name = new LocalizableValue(textBoxName.Text);
			preset.System = checkBoxDefault.Checked;

			return true;
		}

		private void sbOk_Click(object sender, EventArgs e) {
			if (!CheckPreset()) {
				return;
			}

			// With the box unchecked or no page, the saved preset carries no event list or
			// severity, clearing any it had.
			if (checkBoxEvents.Checked && page != null) {
				preset.Events = page.GetCurrentEventFilter();
				preset.EventSeverity = page.GetCurrentEventSeverity();
			} else {
				preset.Events = null;
				preset.EventSeverity = null;
			}

			if (checkBoxFilters.Checked && page != null) {
				preset.Filters = page.GetCurrentFilters();
			} else {
				preset.Filters = null;
			}

			// If no wrapper is selected, the preset keeps its earlier period filter and offset.
			if (checkBoxDate.Checked) {
				var timeFilterWrapper = comboBoxPeriod.EditValue as TimeFilterWrapper;

				if (timeFilterWrapper != null) {
					preset.PeriodFilter = timeFilterWrapper.Filter;

					// CheckPreset has made sure that textTime holds a whole number.
					if (preset.PeriodFilter.Offset) {
						// For a period without Offset, PeriodFilterOffset keeps whatever value it
						// had.
						preset.PeriodFilterOffset = Convert.ToInt32(textTime.Text);
					}
				}
			} else {
				preset.PeriodFilter = null;
				preset.PeriodFilterOffset = null;
			}

			var list = new List<ByValue<EventsJournalPreset>>();
			list.Add(new ByValue<EventsJournalPreset>(preset));
			// Sent as a one-item list. If the call fails, the dialog stays open so the user can
			// retry or cancel, and the preset object keeps the edits.
			var call = ServiceClientFactory.EventsService.UpdateEventsJournalPresets(list);
			if (new AsyncCallHelper(this).Call(call)) {
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void checkBoxDate_CheckedChanged(object sender, EventArgs e) {
			// Disabling the group also disables the period combo and the minutes field inside it.
			groupBoxTime.Enabled = checkBoxDate.Checked;
		}

		private void comboBoxPeriod_SelectedValueChanged(object sender, EventArgs e) {
			var timeFilterWrapper = comboBoxPeriod.EditValue as TimeFilterWrapper;
			// The minutes field is usable only for a filter whose Offset flag is set.
			textTime.Enabled = timeFilterWrapper != null && timeFilterWrapper.Filter.Offset;
		}

		/// <summary>
		/// Получает период дат для пресета.
		/// </summary>
		/// <param name="preset">Пресет.</param>
		/// <returns>Период дат.</returns>
		public static DatePeriod GetDatePeriod(EventsJournalPreset preset) {
			// A preset with no period, or with one not in supportedPeriods, yields null.
			if (preset.PeriodFilter == null) {
				return null;
			}

			if (supportedPeriods.ContainsKey(preset.PeriodFilter)) {
				return supportedPeriods[preset.PeriodFilter].DatePeriod;
			}

			return null;
		}
	}
}
