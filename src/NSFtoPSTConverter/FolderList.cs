namespace NSFtoPSTConverter
{
	/// <summary>
	/// One view of the open database: its name, entry count, kind ("default", "user" or "system")
	/// and the path FromFile builds the tree from.
	/// </summary>
	public class FolderList
	{
		public string foldername { get; set; }
		public int record { get; set; }
		public string type { get; set; }
		public string folderpath { get; set; }
	}
}
