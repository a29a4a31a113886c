using System.Globalization;
using System.Runtime.CompilerServices;

namespace DataModels.Tests
{
	/// <summary>
	/// Pins the culture of every test to the invariant culture, since the library formats and parses
	/// numbers with the current culture.
	/// </summary>
	internal static class CulturePin
	{
		[ModuleInitializer]
		internal static void Pin()
		{
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		}
	}
}
