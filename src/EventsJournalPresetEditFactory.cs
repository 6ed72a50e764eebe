/*
 * Opens PresetEditor as a modal dialog bound to the journal page, either to create a preset under
 * a given name or to edit an existing one.
 */
namespace Brarovo.UI.VideoSpyControl {
	using Brarovo.Data;
	using Brarovo.Framework.Data;
	using Brarovo.UI.Common.Controls;

	public class EventsJournalPresetEditFactory : IEntityEditFactory<EventsJournalPreset> {
		private IEventsJournalPagePreset page;

		public EventsJournalPresetEditFactory(IEventsJournalPagePreset page) {
			this.page = page;
		}

		public EventsJournalPreset MakeNewEntity(string name) {
			using (var editor = new PresetEditor(this.page)) {
				editor.LoadData(name);
				if (editor.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					// On OK the preset is read back from EntityManager by the editor's id;
					// cancelling returns null.
					return EntityManager.INSTANCE.Get<EventsJournalPreset>(editor.Preset.Id);
				} else {
					return null;
				}
			}
		}

		public void ShowEntityEditor(EventsJournalPreset entity) {
			using (var editor = new PresetEditor(this.page)) {
				editor.LoadData(entity);
				editor.ShowDialog();
			}
		}
	}
}
