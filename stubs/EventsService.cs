// Stand-in for the back-office server's events service, which can't be had here: it holds the event
// types it is given and the presets it is sent, and hands each saved preset to EntityManager as the
// server's update. ServiceClientFactory creates it, so it is compiled into the main assembly.
using System;
using System.Collections.Generic;
using System.Linq;

using Brarovo.Data;

namespace Brarovo.Framework.Data {
	public class EventsService {
		private readonly Dictionary<Guid, EventsJournalPreset> presets = new Dictionary<Guid, EventsJournalPreset>();

		public List<EventTypeMetadata> EventTypes { get; } = new List<EventTypeMetadata>();

		public ServiceCall<ICollection<EventTypeMetadata>> GetUserEventTypes() {
			return new ServiceCall<ICollection<EventTypeMetadata>>(() => this.EventTypes.ToList());
		}

		/// <summary>
		/// Returns the presets the server holds after the update.
		/// </summary>
		public ServiceCall<ICollection<EventsJournalPreset>> UpdateEventsJournalPresets(List<ByValue<EventsJournalPreset>> list) {
			return new ServiceCall<ICollection<EventsJournalPreset>>(() => {
				foreach (var preset in list) {
					this.presets[preset.Value.Id] = preset.Value;
					EntityManager.INSTANCE.Update(preset.Value);
				}
				return this.presets.Values;
			});
		}
	}
}
