using System;
using System.Collections.Generic;

using Brarovo.Framework;
using Brarovo.Framework.Data;

namespace Brarovo.Data {
	public class UserEvent {
		public String EventType { get; set; }
		public DateTime Date { get; set; }
		public Dictionary<String, String> Attributes { get; } = new Dictionary<String, String>();

		public bool? GetAttributeBoolean(String name) {
			String value;
			return this.Attributes.TryGetValue(name, out value) ? Boolean.Parse(value) : (bool?)null;
		}

		/// <summary>
		/// The entity whose id the attribute holds, or null.
		/// </summary>
		public T GetAttributeEntity<T>(String name) where T : Entity {
			String value;
			return this.Attributes.TryGetValue(name, out value) ? EntityManager.INSTANCE.Get<T>(Guid.Parse(value)) : null;
		}
	}

	public class EventTypeMetadata {
		/// <summary>
		/// The event type, as UserEvent.EventType holds it.
		/// </summary>
		public String Id { get; set; }
		public String Name { get; set; }
	}

	public class EventGroupMetadata {
		public String Name { get; set; }
	}

	public class Terminal : Entity {
	}

	public class Camera : Entity {
		public String NameLocal { get; set; }

		/// <summary>
		/// The terminals that the camera watches.
		/// </summary>
		public List<Terminal> SpyDevices { get; } = new List<Terminal>();
	}
}
