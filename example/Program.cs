/*
 * Builds a small in-memory setup and runs the preset dialog and the event helpers against it. Main
 * registers three event types on the shared events service and stores a terminal and three cameras
 * in EntityManager, two of them watching the terminal. It then opens the new-preset dialog through
 * the factory, using Page as the page's state, and prints the preset before and after editing.
 * Next it prints an EventHelper line for each of three sample events. Last, it prints a group node
 * and one node per known event type, each with its parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.VideoSpyControl;
using Brarovo.UI.VideoSpyControl.Common;

namespace Example {
	/// <summary>
	/// The events journal page's part: what the page holds now, and the calls it makes.
	/// </summary>
	public class Page : IEventsJournalPagePreset {
		/// <summary>
		/// The getters hand out these same instances rather than copies, so a caller that changes
		/// the returned collections changes the page's state.
		/// </summary>
		private Dictionary<String, String> filters = new Dictionary<String, String> { { "restaurant", "Central" }, { "station", "Bar" } };
		private List<String> events = new List<String> { "orderPrechequed", "orderDeleted" };
		private UserEventSeverity severity = UserEventSeverity.Warning;

		public Dictionary<String, String> GetCurrentFilters() {
			return this.filters;
		}

		public void SetFilters(Dictionary<String, String> filters) {
			// Keeps the caller's dictionary itself; later changes to it show through
			// GetCurrentFilters.
			this.filters = filters;
		}

		public UserEventSeverity GetCurrentEventSeverity() {
			return this.severity;
		}

		public List<String> GetCurrentEventFilter() {
			return this.events;
		}

		public void SetEventSeverity(UserEventSeverity eventSeverity) {
			this.severity = eventSeverity;
		}

		public void SetEventFilter(List<String> events) {
			this.events = events;
		}
	}

	public static class Program {
		[STAThread]
		public static void Main(string[] args) {
			Application.EnableVisualStyles();
			// This is the service's live list; GetUserEventTypes copies whatever it holds at call
			// time, so types must be added before that call.
			var types = ServiceClientFactory.EventsService.EventTypes;
			types.Add(new EventTypeMetadata { Id = "orderPrechequed", Name = "Precheque printed" });
			types.Add(new EventTypeMetadata { Id = "orderDeleted", Name = "Order deleted" });
			types.Add(new EventTypeMetadata { Id = "drawerOpened", Name = "Cash drawer opened" });

			var terminal = new Terminal();
			// The terminal is stored first so that the id written into samples[0] later resolves
			// through EntityManager.
			EntityManager.INSTANCE.Update(terminal);
			foreach (var name in new[] { "Hall", "Bar", "Kitchen" }) {
				var camera = new Camera { NameLocal = name };
				// Kitchen watches no terminal, so only Hall and Bar are tied to it.
				if (name != "Kitchen") {
					camera.SpyDevices.Add(terminal);
				}
				EntityManager.INSTANCE.Update(camera);
			}

			var factory = new EventsJournalPresetEditFactory(new Page());
			// The first command-line argument names the new preset; with none, "Evening" is used.
			var preset = factory.MakeNewEntity(args.Length > 0 ? args[0] : "Evening");
			if (preset == null) {
				Console.WriteLine("The dialog was cancelled.");
			} else {
				Print("Created", preset);
				factory.ShowEntityEditor(preset);
				Print("Stored", EntityManager.INSTANCE.Get<EventsJournalPreset>(preset.Id));
			}

			// "shiftClosed" is not among the registered types, so it shows how an unregistered
			// type is described.
			var samples = new[] { new UserEvent { EventType = "drawerOpened" }, new UserEvent { EventType = "orderPrechequed" }, new UserEvent { EventType = "shiftClosed" } };
			// The attribute holds the id as text; GetAttributeEntity reads it back with
			// Guid.Parse.
			samples[0].Attributes["terminal"] = terminal.Id.ToString();
			// The value must be text that Boolean.Parse accepts, because GetAttributeBoolean
			// parses it that way.
			samples[1].Attributes["repeated"] = "true";
			foreach (var userEvent in samples) {
				userEvent.Date = DateTime.Now;
				var helper = new EventHelper(userEvent);
				Console.WriteLine("{0} | {1} | cameras: {2}", helper, helper.SearchString, String.Join(", ", helper.BoundedCameras.Select(camera => camera.NameLocal)));
			}

			var group = new EventTypeNode(Guid.NewGuid(), null, new EventGroupMetadata { Name = "Orders" }, CheckState.Indeterminate);
			var nodes = new List<EventTypeNode> { group };
			nodes.AddRange(EventHelper.EventTypes.Select(type => new EventTypeNode(group, type, CheckState.Checked)));
			foreach (var node in nodes) {
				// Finds the node whose Id equals this node's ParentId; with no match, "none" is
				// printed.
				var parent = nodes.FirstOrDefault(other => other.Id == node.ParentId);
				Console.WriteLine("{0}: group {1}, parent {2}", node.Text, node.IsGroupNode(), parent == null ? "none" : parent.Text);
			}
		}

		private static void Print(String title, EventsJournalPreset preset) {
			// A null Events, Filters or PeriodFilter prints "not saved". The cast to object lets
			// ?? mix a DatePeriod with the string "none".
			Console.WriteLine("{0}: \"{1}\", default {2}, events [{3}], severity {4}, filters [{5}], period {6}, date period {7}",
				title, preset.NameLocal, preset.System, preset.Events == null ? "not saved" : String.Join(", ", preset.Events), preset.EventSeverity,
				preset.Filters == null ? "not saved" : String.Join(", ", preset.Filters.Select(filter => filter.Key + "=" + filter.Value)),
				preset.PeriodFilter == null ? "not saved" : preset.PeriodFilter + " (" + preset.PeriodFilterOffset + " min)", (object)PresetEditor.GetDatePeriod(preset) ?? "none");
		}
	}
}
