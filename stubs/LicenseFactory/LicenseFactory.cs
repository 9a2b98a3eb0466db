// Stand-in for the client of the licence server (SLM) that hands out BOI Studio licences.
// No licence server can be had here, so every request is refused: createStudioLicense throws,
// Main reports that the licence could not be retrieved and the studio runs without a licence.
using System;

namespace AlvaTra.Studio.Framework
{
	public class LicenseFactory
	{
		private static LicenseFactory s_instance = new LicenseFactory();

		public static LicenseFactory GetInstance()
		{
			return s_instance;
		}

		public ILicense createStudioLicense()
		{
			throw new InvalidOperationException("The licence server refused the request: no BOI Studio licence is available.");
		}
	}
}
