/*
 * Wraps one UserEvent with the values a journal view needs: a description, the date, search text
 * and the cameras linked to the event's terminal. Event type metadata is fetched once from the
 * events service and shared by all instances through static fields. GetEventType fills a per-type
 * lookup cache on demand. Description and BoundedCameras are worked out on first read and then
 * kept for the life of the instance.
 */
namespace Brarovo.UI.VideoSpyControl.Common {
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Brarovo.Data;
	using Brarovo.Framework;
	using Brarovo.Framework.Common;
	using Brarovo.Framework.Data;
	using Brarovo.UI.VideoUtils;

	public class EventHelper : IEventHelper {
		/// <summary>
		/// Shown when the event is null or its type id has no metadata.
		/// </summary>
		private static readonly String UnknownEventText = Properties.Resources.EventHelperUnknownEvent;
		/// <summary>
		/// Maps an event type id to its metadata, filled on demand by GetEventType.
		/// </summary>
		private static readonly Dictionary<string, EventTypeMetadata> EventTypesMap = new Dictionary<string, EventTypeMetadata>();

		private readonly UserEvent userEvent;
		private readonly Dictionary<string, object> fieldValues = new Dictionary<string, object>();
		private List<Camera> boundedCameras;

		public EventHelper(UserEvent userEvent) {
			this.userEvent = userEvent;
		}

		private static ICollection<EventTypeMetadata> eventTypes = null;
		/// <summary>
		/// Метаинформация о типах сообщений.
		/// </summary>
		public static ICollection<EventTypeMetadata> EventTypes {
			get {
				// Fetched synchronously on first read and reused after that; if the service
				// returns null, the next read calls it again.
				return eventTypes ?? (eventTypes = ServiceClientFactory.EventsService.GetUserEventTypes().CallSync());
			}
		}

		public static EventTypeMetadata GetEventType(UserEvent userEvent) {
			EventTypeMetadata e;
			if (EventTypesMap.TryGetValue(userEvent.EventType, out e)) {
				return e;
			} else {
				// Linear scan on the first lookup of an id. FirstOrDefault yields null for an
				// unknown id, and that null is cached too, so later lookups of the id return null
				// without scanning again.
				var eventType = EventTypes.FirstOrDefault(et => et.Id == userEvent.EventType);
				EventTypesMap.Add(userEvent.EventType, eventType);
				return eventType;
			}
		}

		public static string GetEventDescription(UserEvent userEvent) {
			var eventType = GetEventType(userEvent);
			return eventType == null ? UnknownEventText : eventType.Name;
		}

		public UserEvent Value {
			get { return userEvent; }
		}

		private string strDescription = null;
		/// <summary>
		/// Строка с описанием события.
		/// </summary>
		public String Description {
			get {
				// Once set, the text is never recomputed, even if the event's attributes change
				// later.
				if (strDescription != null) {
					return this.strDescription;
				}

				if (userEvent != null) {
					var eventMetadata = EventHelper.GetEventType(userEvent);
					if (eventMetadata != null) {
						this.strDescription = eventMetadata.Name;

						// For a precheque event whose "repeated" attribute is true, the type name
						// is replaced by a separate resource text; a missing attribute counts as
						// false.
						if (userEvent.EventType == "orderPrechequed") {
							if (userEvent.GetAttributeBoolean("repeated").GetValueOrDefault(false)) {
								this.strDescription = Properties.Resources.EventHelperPrecheqRepeated;
							}
						}
					} else {
						this.strDescription = UnknownEventText;
					}
				} else {
					this.strDescription = UnknownEventText;
				}

				return this.strDescription;
			}
		}

		/// <summary>
		/// Дата события.
		/// </summary>
		public DateTime EventDate {
			get { return userEvent.Date; }
		}

		public String SearchString {
			get {
				// Date, description and each non-null field value, separated by tabs; the date
				// uses DateTime's default, culture-dependent format.
				return this.EventDate + "\t"
					+ this.Description + "\t"
					+ this.FieldValues.Where(field => field.Value != null).Select(field => field.Value.ToString()).Join("\t");
			}
		}

		/// <summary>
		/// Starts empty and is filled by callers; only its non-null values take part in
		/// SearchString.
		/// </summary>
		public Dictionary<String, Object> FieldValues {
			get { return this.fieldValues; }
		}

		public Int32 Index { get; set; }

		public override string ToString() {
			return this.EventDate.ToString("HH:mm:ss") + " " + this.Description;
		}

		/// <summary>
		/// Список связанных с событием камер.
		/// </summary>
		public List<Camera> BoundedCameras {
			get {
				if (this.boundedCameras != null) {
					return this.boundedCameras;
				}

				// A camera is bound when its SpyDevices contain the terminal taken from the
				// event's "terminal" attribute.
				var terminal = userEvent.GetAttributeEntity<Terminal>("terminal");
				var cameras = terminal == null
					? new List<Camera>()
					: EntityManager.INSTANCE.GetAllNotDeleted<Camera>()
					.Where(camera => camera.SpyDevices.Contains(terminal))
					.OrderBy(camera => camera.NameLocal)
					.ToList();
				// The same list instance is returned on every later read, so a caller's changes to
				// it are seen by all readers; an event without a terminal caches an empty list.
				this.boundedCameras = cameras;
				return cameras;
			}
		}
	}
}
