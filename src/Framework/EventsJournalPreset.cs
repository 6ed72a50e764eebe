using System;
using System.Collections.Generic;

using Brarovo.Framework;

namespace Brarovo.Data {
	/// <summary>
	/// A saved view of the events journal.
	/// </summary>
	public class EventsJournalPreset : Entity {
		public EventsJournalPreset(Guid id, LocalizableValue name, bool system) {
			this.Id = id;
			this.Name = name;
			this.System = system;
		}

		public LocalizableValue Name { get; set; }

		public String NameLocal {
			get { return this.Name.Value; }
		}

		/// <summary>
		/// The default preset.
		/// </summary>
		public bool System { get; set; }

		/// <summary>
		/// Null when the events are not saved.
		/// </summary>
		public List<String> Events { get; set; }

		/// <summary>
		/// Null when the severity is not saved.
		/// </summary>
		public UserEventSeverity? EventSeverity { get; set; }

		public Dictionary<String, String> Filters { get; set; }
		public EventsJournalPresetTimeFilter PeriodFilter { get; set; }

		/// <summary>
		/// Minutes before the current time, for a filter with Offset.
		/// </summary>
		public int? PeriodFilterOffset { get; set; }

		public bool IsEventsSavingEnabled {
			get { return this.Events != null; }
		}
	}

	public class EventsJournalPresetTimeFilter {
		public static readonly EventsJournalPresetTimeFilter CURRENT_DAY = new EventsJournalPresetTimeFilter("CURRENT_DAY", false);
		public static readonly EventsJournalPresetTimeFilter CURRENT_MONTH = new EventsJournalPresetTimeFilter("CURRENT_MONTH", false);
		public static readonly EventsJournalPresetTimeFilter CURRENT_YEAR = new EventsJournalPresetTimeFilter("CURRENT_YEAR", false);
		public static readonly EventsJournalPresetTimeFilter LAST_DAY = new EventsJournalPresetTimeFilter("LAST_DAY", false);
		public static readonly EventsJournalPresetTimeFilter LAST_WEEK = new EventsJournalPresetTimeFilter("LAST_WEEK", false);
		public static readonly EventsJournalPresetTimeFilter LAST_MONTH = new EventsJournalPresetTimeFilter("LAST_MONTH", false);
		public static readonly EventsJournalPresetTimeFilter OFFSET_MINUTES = new EventsJournalPresetTimeFilter("OFFSET_MINUTES", true);

		private readonly String name;

		private EventsJournalPresetTimeFilter(String name, bool offset) {
			this.name = name;
			this.Offset = offset;
		}

		/// <summary>
		/// The period is counted back from the current time by PeriodFilterOffset minutes.
		/// </summary>
		public bool Offset { get; private set; }

		public override string ToString() {
			return this.name;
		}
	}

	public enum UserEventSeverity {
		Info,
		Warning,
		Critical
	}

	public class LocalizableValue {
		public LocalizableValue(String value) {
			this.Value = value;
		}

		public String Value { get; private set; }
	}
}
