namespace Brarovo.UI.VideoSpyControl.Properties {
	/// <summary>
	/// The strings of Resources.resx.
	/// </summary>
	internal class Resources {
		private static global::System.Resources.ResourceManager resourceManager;

		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				return resourceManager ?? (resourceManager = new global::System.Resources.ResourceManager("Brarovo.UI.VideoSpyControl.Properties.Resources", typeof(Resources).Assembly));
			}
		}

		internal static string EventHelperUnknownEvent {
			get { return ResourceManager.GetString("EventHelperUnknownEvent"); }
		}

		internal static string EventHelperPrecheqRepeated {
			get { return ResourceManager.GetString("EventHelperPrecheqRepeated"); }
		}

		internal static string PresetEditorMinutesBeforeCurrentTime {
			get { return ResourceManager.GetString("PresetEditorMinutesBeforeCurrentTime"); }
		}

		internal static string EditPresetCaption {
			get { return ResourceManager.GetString("EditPresetCaption"); }
		}

		internal static string NewPresetNameCaption {
			get { return ResourceManager.GetString("NewPresetNameCaption"); }
		}

		internal static string NotFoundDefaultPreset {
			get { return ResourceManager.GetString("NotFoundDefaultPreset"); }
		}

		internal static string PresetEditorEmptyName {
			get { return ResourceManager.GetString("PresetEditorEmptyName"); }
		}
	}
}
