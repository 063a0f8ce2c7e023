/*
 * Builds a local service host with one user and device, a sample profile and four profile
 * elements, then writes one text line for each into a LogViewer and shows it.
 */
using System;
using System.Collections.Generic;
using System.Net;

using GUI;
using PortablePersonality.Protocol;

namespace Example
{
	// Plays the host program's part: creates the library's classes, joins them and lists them in the Log Viewer.
	public static class Example
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for the dialog shown at the end.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			pp_LocalServiceHost host = new pp_LocalServiceHost( "local host", IPAddress.Loopback, 8080 );
			host.AddUser( new pp_User( "alice" ), new pp_MobileServiceHost[] { new pp_MobileServiceHost( "alice's phone" ) } );

			ProfileInfo profile = new ProfileInfo();
			profile.AccountName = "alice";
			profile.Guid = Guid.NewGuid();
			profile.PpProfilingMode = PpProfilingMode.automatic;

			object[] elements =
			{
				profile,
				new ProfileElementList( "contacts", new string[] { "name", "phone" }, "name" ),
				new ProfileElementItem( "contact" ),
				new ProfileElementInfo( "city", "Berlin", PpMergeMode.union ),
				new Url( new Uri( "http://localhost:8080/" ), "home" )
			};

			LogViewer viewer = new LogViewer();
			viewer.AddLog( host.Name + " " + host.IP + ":" + host.Port );
			// Each pair is a user and the device the map currently holds for that user.
			foreach ( KeyValuePair<pp_User, pp_MobileServiceHost> pair in host.User2MobileDeviceMap )
			{
				viewer.AddLog( pair.Key.Name + " -> " + pair.Value.Name );
			}
			foreach ( object element in elements )
			{
				// Each element formats its own summary; the item, for example, comes out as "ITEM
				// | contact".
				viewer.AddLog( element.ToString() );
			}
			// ShowDialog blocks until the viewer closes, which ends the program.
			viewer.ShowDialog();
		}
	}
}
