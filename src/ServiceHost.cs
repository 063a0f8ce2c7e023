using System.Collections.Generic;

using PortablePersonality.Protocol;

using System.Net;
using System.Net.NetworkInformation;


namespace GUI
{
	public class pp_ServiceHost
	{
		#region Initialization
		protected pp_ServiceHost()
		{
			// All derrived classes do not allow an empty constructor.
		}

		public pp_ServiceHost( string name )
		{
			this.Name = name;
		}
		#endregion // Initialization

		#region Implementation
		private string m_strFriendlyName = "";

		public string Name
		{
			get
			{
				return m_strFriendlyName;
			}
			set
			{
				m_strFriendlyName = value;
			}
		}
		#endregion // Implementation
	}

	#region Derrived Classes

	public class pp_LocalServiceHost : pp_ServiceHost
	{
		#region Initialization
		private pp_LocalServiceHost()
		{
			// Do not create an empty class.
		}

		public pp_LocalServiceHost( string name, IPAddress ip, int port )
			: base( name )
		{
			this.Port = port;
			this.IP = ip;

			//associate the dictationary
			m_mapUserToMobileDevice = new Dictionary<pp_User, pp_MobileServiceHost>();
		}

		#endregion Initialization

		#region Implementation

		#region Network Properties

		/// <summary>
		/// Stays IPAddress.None until the setter accepts another address.
		/// </summary>
		private IPAddress m_ipAddress = IPAddress.None;
		private int m_iPort;

		public IPAddress IP
		{
			get
			{
				return m_ipAddress;
			}
			set
			{
				// validate IP address
				if ( value != IPAddress.None )
				{
					m_ipAddress = value;
				}
			}
		}

		public int Port
		{
			get
			{
				return m_iPort;
			}
			set
			{
				// Out-of-range values are ignored and the old value kept, so port 80 leaves Port
				// at 0 while 8080 is stored.
				// ensure it is not system port
				if ( value >= 1024 && value <= 49151 ) // http://www.iana.org/assignments/port-numbers
				{
					m_iPort = value;
				}
			}
		}

		#endregion Network Properties

		/// <summary>
		/// Keyed by user, so each user has at most one device; adding another device for a user
		/// replaces the one held.
		/// </summary>
		private Dictionary<pp_User, pp_MobileServiceHost> m_mapUserToMobileDevice;
		private bool m_bShowNotifications = true;

		public int AddUser( pp_User user, pp_MobileServiceHost[] devices )
		{
			foreach ( pp_MobileServiceHost device in devices )
			{
				m_mapUserToMobileDevice[ user ] = device;
			}
			return m_mapUserToMobileDevice.Count;
		}

		/// <summary>
		/// Returns the total entry count, not the number added here.
		/// </summary>
		public int AddMobileDevice( pp_MobileServiceHost device, pp_User[] users )
		{
			foreach ( pp_User user in users )
			{
				m_mapUserToMobileDevice[ user ] = device;
			}
			return m_mapUserToMobileDevice.Count;
		}

		public bool ShowTrayNotification
		{
			get
			{
				return m_bShowNotifications;
			}
			set
			{
				m_bShowNotifications = value;
			}
		}

		/// <summary>
		/// Returns the live dictionary, so changes made by callers affect this host.
		/// </summary>
		public IDictionary<pp_User, pp_MobileServiceHost> User2MobileDeviceMap
		{
			get
			{
				return m_mapUserToMobileDevice;
			}
		}

		#endregion // Implementation
	}

	public class pp_MobileServiceHost : pp_ServiceHost
	{
		#region Initialization
		private pp_MobileServiceHost()
		{
			// Do not create an empty class
		}

		public pp_MobileServiceHost( string name ) : base( name )
		{

		}
		#endregion Initialization
	}

	#endregion // Derrived Classes
}
