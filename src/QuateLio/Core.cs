namespace ELREVIK.QuateLio
{
	using System;

	// ********************************************************
	// Version numbers
	// ********************************************************
	internal static class Core
	{
		// **********************************
		// "a.b.c.d" as a*1000000 + b*10000 + c*100 + d, the inverse of
		// Module1.FormatVersion; 0 for a missing or unreadable version.
		// **********************************
		public static uint VersionNo(string version)
		{
			if(version == null)
				return 0;

			string[] parts = version.Split('.');
			uint[] weights = { 1000000, 10000, 100, 1 };
			uint vn = 0;
			for(int i = 0; i < parts.Length && i < weights.Length; i++)
			{
				uint part;
				if(!UInt32.TryParse(parts[i].Trim(), out part))
					return 0;
				vn += part * weights[i];
			}
			return vn;
		}
	}
}
