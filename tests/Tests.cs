/*
 * xUnit tests fix the expected ToString summaries of profile classes, Url equality and hashing,
 * the log viewer's hide-on-close behaviour, and the host's port, address and user-to-device rules.
 * Each test builds objects directly and asserts on strings or properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;

using GUI;
using PortablePersonality.Protocol;
using Xunit;

namespace GUI.Tests
{
	public class Tests
	{
		[Fact]
		public void ProfileSummary()
		{
			ProfileInfo profile = new ProfileInfo();
			Assert.Equal( "PROFILE | account() guid() PpProfilingMode()", profile.ToString() );
			profile.AccountName = "alice";
			// The summary is expected to show only the first four hex digits, as "1234..".
			profile.Guid = new Guid( "1234abcd-0000-0000-0000-000000000000" );
			profile.PpProfilingMode = PpProfilingMode.automatic;
			// An undefined value is expected not to replace automatic, as the next assertion
			// shows.
			profile.PpProfilingMode = (PpProfilingMode)5;
			Assert.Equal( "PROFILE | account(alice) guid(1234..) PpProfilingMode(automatic)", profile.ToString() );
		}

		[Fact]
		public void ProfileElements()
		{
			// With no sort key, sort() is empty while merge lists every field, comma-separated.
			Assert.Equal( "LIST | contacts sort() merge(a,b)", new ProfileElementList( "contacts", new string[] { "a", "b" } ).ToString() );
			Assert.Equal( "LIST | contacts sort(a) merge(a)", new ProfileElementList( "contacts", new string[] { "a" }, "a" ).ToString() );
			Assert.Equal( "ITEM | phone", new ProfileElementItem( "phone" ).ToString() );
			Assert.Equal( "INFO | home value(x) mergeMode(union)", new ProfileElementInfo( "home", "x", PpMergeMode.union ).ToString() );
		}

		[Fact]
		public void Links()
		{
			Url a = new Url( new Uri( "http://example.org/a" ), "home" );
			Url b = new Url( new Uri( "http://example.org/a" ), "home" );
			Assert.True( a.Equals( b ) );
			Assert.False( a.Equals( new Url( new Uri( "http://example.org/a" ), "work" ) ) );
			Assert.False( a.Equals( new Url( new Uri( "http://example.org/b" ), "home" ) ) );
			// Passes only if equal Urls also hash alike.
			Assert.Contains( b, new HashSet<Url> { a } );
		}

		[Fact]
		public void LogWindow()
		{
			using ( LogViewer viewer = new LogViewer() )
			{
				viewer.Show();
				viewer.AddLog( "one" );
				viewer.AddLog( "two" );
				// The list is looked up by its control name.
				ListBox list = (ListBox)viewer.Controls[ "m_listBoxLogs" ];
				Assert.Equal( new object[] { "one", "two" }, list.Items.Cast<object>() );
				// Close is expected to hide the form rather than dispose it, and to drop it from
				// the taskbar until the next Show.
				viewer.Close();
				Assert.False( viewer.IsDisposed );
				Assert.False( viewer.Visible );
				Assert.False( viewer.ShowInTaskbar );
				viewer.Show();
				Assert.True( viewer.ShowInTaskbar );
			}
		}

		[Fact]
		public void LocalServiceHostAndDevices()
		{
			pp_LocalServiceHost host = new pp_LocalServiceHost( "host", IPAddress.Loopback, 80 );
			// The constructor's port 80 is expected not to be kept, leaving 0.
			Assert.Equal( 0, host.Port );
			host.Port = 1024;
			// 49152 is expected to be refused, keeping 1024, while 49151 is accepted.
			host.Port = 49152;
			Assert.Equal( 1024, host.Port );
			host.Port = 49151;
			Assert.Equal( 49151, host.Port );
			// IPAddress.None is expected to be refused, keeping the loopback address.
			host.IP = IPAddress.None;
			Assert.Equal( IPAddress.Loopback, host.IP );

			pp_User alice = new pp_User( "alice" );
			pp_MobileServiceHost phone = new pp_MobileServiceHost( "phone" );
			pp_MobileServiceHost tablet = new pp_MobileServiceHost( "tablet" );
			// One user is counted, and the map ends on the last device given, the tablet.
			Assert.Equal( 1, host.AddUser( alice, new pp_MobileServiceHost[] { phone, tablet } ) );
			Assert.Same( tablet, host.User2MobileDeviceMap[ alice ] );
			// Both users are counted, and alice is remapped to the phone.
			Assert.Equal( 2, host.AddMobileDevice( phone, new pp_User[] { new pp_User( "bob" ), alice } ) );
			Assert.Same( phone, host.User2MobileDeviceMap[ alice ] );
		}
	}
}
