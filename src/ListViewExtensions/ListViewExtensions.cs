using System;
using System.Windows.Forms;

namespace ListViewExtensions
{
	public static class ListViewExtensions
	{
		/// <summary>
		/// Widens the last column so that the columns reach the list's right edge.
		/// </summary>
		public static void LastAutoAdjustColmn(this ListView list)
		{
			if (list.Columns.Count == 0)
			{
				return;
			}
			int used = 0;
			for (int i = 0; i < list.Columns.Count - 1; i++)
			{
				used += list.Columns[i].Width;
			}
			ColumnHeader last = list.Columns[list.Columns.Count - 1];
			last.Width = Math.Max(last.Width, list.ClientSize.Width - used);
		}
	}
}
