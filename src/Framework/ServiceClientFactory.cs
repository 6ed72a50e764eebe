using System;

namespace Brarovo.Framework.Data {
	public static class ServiceClientFactory {
		public static EventsService EventsService { get; } = new EventsService();
	}

	/// <summary>
	/// A call to a service: it runs when CallSync is called.
	/// </summary>
	public class ServiceCall<T> {
		private readonly Func<T> call;

		public ServiceCall(Func<T> call) {
			this.call = call;
		}

		public T CallSync() {
			return this.call();
		}
	}

	/// <summary>
	/// An entity sent to the server whole.
	/// </summary>
	public class ByValue<T> {
		public ByValue(T value) {
			this.Value = value;
		}

		public T Value { get; private set; }
	}
}
