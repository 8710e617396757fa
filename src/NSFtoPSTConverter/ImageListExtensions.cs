using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NSFtoPSTConverter
{
	internal static class ImageListExtensions
	{
		/// <summary>
		/// The index of the file's icon in images, adding the icon once per file extension.
		/// </summary>
		public static int AddFileIcon(this ImageList images, string path)
		{
			string key = Path.GetExtension(path).ToLowerInvariant();
			if (!images.Images.ContainsKey(key))
			{
				images.Images.Add(key, Icon.ExtractAssociatedIcon(path));
			}
			return images.Images.IndexOfKey(key);
		}
	}
}
