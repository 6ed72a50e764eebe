using System;

namespace Brarovo.Framework {
	/// <summary>
	/// An object of the back office's data, known by its id.
	/// </summary>
	public class Entity {
		public Guid Id { get; protected set; } = Guid.NewGuid();
		public bool Deleted { get; set; }
	}
}
