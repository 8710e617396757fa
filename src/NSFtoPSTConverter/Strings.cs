using System.Resources;

namespace NSFtoPSTConverter
{
	/// <summary>
	/// The window's title and licence status texts, from Strings.resx.
	/// </summary>
	internal static class Strings
	{
		private static readonly ResourceManager resources = new ResourceManager("NSFtoPSTConverter.Strings", typeof(Strings).Assembly);

		public static string GetString(string name)
		{
			return resources.GetString(name);
		}
	}
}
