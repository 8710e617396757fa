using System.Collections.Generic;

namespace NSFtoPSTConverter
{
	/// <summary>
	/// The folders of one kind, in the order they were added.
	/// </summary>
	public class ListOfFolder
	{
		private readonly List<FolderList> folders = new List<FolderList>();

		public int Count
		{
			get { return folders.Count; }
		}

		public void Add(FolderList folder)
		{
			folders.Add(folder);
		}

		public FolderList Retrieve(int index)
		{
			return folders[index];
		}
	}
}
