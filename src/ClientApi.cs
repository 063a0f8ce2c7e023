/*
 * Tests whether an integer names a declared PpProfilingMode value: 1 passes, 5 fails.
 */
using System;

using PortablePersonality.Protocol;

namespace PortablePersonality.ClientApi
{
	public static class PpConverter
	{
		public static bool IsValidProfilingMode( int mode )
		{
			return Enum.IsDefined( typeof( PpProfilingMode ), mode );
		}
	}
}
