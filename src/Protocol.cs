/*
 * Declares a user that holds only a settable name, and the merge and profiling mode enums.
 */
namespace PortablePersonality.Protocol
{
	public class pp_User
	{
		#region Initialization
		public pp_User( string name )
		{
			this.Name = name;
		}
		#endregion // Initialization

		#region Implementation
		private string m_strName = "";

		public string Name
		{
			get
			{
				return m_strName;
			}
			set
			{
				m_strName = value;
			}
		}
		#endregion // Implementation
	}

	public enum PpMergeMode
	{
		union
	}

	public enum PpProfilingMode
	{
		/// <summary>
		/// With no explicit values, manual is 0 and automatic is 1.
		/// </summary>
		manual,
		automatic
	}
}
