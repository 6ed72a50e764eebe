using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Framework.Data {
	/// <summary>
	/// The client's store of the entities that the server sends.
	/// </summary>
	public class EntityManager {
		public static readonly EntityManager INSTANCE = new EntityManager();

		private readonly Dictionary<Guid, Entity> entities = new Dictionary<Guid, Entity>();

		public T Get<T>(Guid id) where T : Entity {
			Entity entity;
			return this.entities.TryGetValue(id, out entity) ? entity as T : null;
		}

		public List<T> GetAllNotDeleted<T>() where T : Entity {
			return this.entities.Values.OfType<T>().Where(entity => !entity.Deleted).ToList();
		}

		/// <summary>
		/// Stores the entity as the server sent it, in place of the one with its id.
		/// </summary>
		public void Update(Entity entity) {
			this.entities[entity.Id] = entity;
		}
	}
}
