/*
 * Lets the preset editor read the journal page's current field filters, event list and severity,
 * and lets a preset set them on the page.
 */
using System;
using System.Collections.Generic;

using Brarovo.Data;

namespace Brarovo.UI.VideoSpyControl {
	public interface IEventsJournalPagePreset {
		Dictionary<String, String> GetCurrentFilters();
		void SetFilters(Dictionary<String, String> filters);

		UserEventSeverity GetCurrentEventSeverity();
		List<String> GetCurrentEventFilter();

		void SetEventSeverity(UserEventSeverity eventSeverity);
		void SetEventFilter(List<String> events);
	}
}
