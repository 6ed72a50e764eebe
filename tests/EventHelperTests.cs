/*
 * Tests EventHelper against the static events service and EntityManager, which all tests share. It
 * covers event descriptions, the search string, the cameras tied to an event's terminal, and
 * event-type tree nodes. The static constructor registers two event types once, before any test in
 * the class runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.VideoSpyControl;
using Brarovo.UI.VideoSpyControl.Common;
using Brarovo.UI.VideoSpyControl.Properties;

namespace Tests {
	public class EventHelperTests {
		/// <summary>
		/// The service is static, so these types stay registered for every later test in the run.
		/// </summary>
		static EventHelperTests() {
			ServiceClientFactory.EventsService.EventTypes.Add(new EventTypeMetadata { Id = "orderPrechequed", Name = "Precheque printed" });
			ServiceClientFactory.EventsService.EventTypes.Add(new EventTypeMetadata { Id = "drawerOpened", Name = "Drawer opened" });
		}

		[Fact]
		public void DescriptionsComeFromTheServicesEventTypes() {
			var date = new DateTime(2026, 12, 1, 9, 5, 7);
			var helper = new EventHelper(new UserEvent { EventType = "drawerOpened", Date = date });
			// "waiter" is null, and the expected search string has only the date, the description
			// and 7, joined by tabs.
			helper.FieldValues["table"] = 7;
			helper.FieldValues["waiter"] = null;
			// The expected text is the time as hours, minutes and seconds, then the description.
			Assert.Equal("09:05:07 Drawer opened", helper.ToString());
			Assert.Equal(date + "\tDrawer opened\t7", helper.SearchString);

			var prechequed = new UserEvent { EventType = "orderPrechequed" };
			Assert.Equal("Precheque printed", new EventHelper(prechequed).Description);
			prechequed.Attributes["repeated"] = "true";
			// The static GetEventDescription still gives the type's name for a repeated precheque;
			// only the helper's Description switches to the repeated text.
			Assert.Equal("Precheque printed", EventHelper.GetEventDescription(prechequed));
			Assert.Equal(Resources.EventHelperPrecheqRepeated, new EventHelper(prechequed).Description);

			// This type is added after the earlier helpers were built, and the test expects it to
			// be described as unknown.
			ServiceClientFactory.EventsService.EventTypes.Add(new EventTypeMetadata { Id = "lateType", Name = "Late" });
			Assert.Equal(Resources.EventHelperUnknownEvent, new EventHelper(new UserEvent { EventType = "lateType" }).Description);
		}

		[Fact]
		public void BoundedCamerasAreTheLiveCamerasOfTheEventsTerminalByName() {
			var terminal = new Terminal();
			EntityManager.INSTANCE.Update(terminal);
			foreach (var name in new[] { "Hall", "Attic", "Bar", "Kitchen" }) {
				// Attic is marked deleted and Kitchen watches no terminal, so neither should
				// appear.
				var camera = new Camera { NameLocal = name, Deleted = name == "Attic" };
				if (name != "Kitchen") {
					camera.SpyDevices.Add(terminal);
				}
				EntityManager.INSTANCE.Update(camera);
			}
			var userEvent = new UserEvent();
			// An event with no terminal attribute is expected to have no cameras.
			Assert.Empty(new EventHelper(userEvent).BoundedCameras);
			userEvent.Attributes["terminal"] = terminal.Id.ToString();
			// Hall was stored before Bar, yet the expected order is by name.
			Assert.Equal(new[] { "Bar", "Hall" }, new EventHelper(userEvent).BoundedCameras.Select(camera => camera.NameLocal));
		}

		[Fact]
		public void EventTypeNodesHangUnderTheirGroupNode() {
			var group = new EventTypeNode(Guid.NewGuid(), null, new EventGroupMetadata { Name = "Orders" }, CheckState.Indeterminate);
			var type = new EventTypeMetadata { Id = "orderPrechequed", Name = "Precheque printed" };
			var node = new EventTypeNode(group, type, CheckState.Checked);
			Assert.True(group.IsGroupNode());
			Assert.Equal("Orders", group.Text);
			Assert.False(node.IsGroupNode());
			Assert.Equal(group.Id, node.ParentId);
			Assert.Equal("Precheque printed", node.Text);
			Assert.Equal(CheckState.Checked, node.CheckState);
		}
	}
}
