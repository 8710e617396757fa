/*
 * Keeps MailItem objects in a last-in-first-out chain linked through each item's NextNode field.
 * top is the newest item, and myCount counts pushes minus removals.
 */
using System;
using MailModel;

namespace CollectionModel
{
	internal class NodeStack
	{
		private int myCount;					//總數目
		public MailItem top;	//第一個

		public NodeStack()
		{
			this.myCount = 0;
			this.top=null;
		}

		/// <summary>
		/// 取出目前的數目
		/// </summary>
		/// <returns>數目</returns>
		public int GetCount()
		{
			return myCount;
		}

		/// <summary>
		/// 加入節本
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public int Push(MailItem item)
		{
			item.NextNode = this.top;
			this.top = item;

			// Post-increment returns the count from before this push, so the first item gets 0 and
			// the second gets 1.
			return this.myCount++;
		}

		/// <summary>
		/// 回傳指定索引值的節點
		/// </summary>
		/// <param name="index"></param>
		/// <returns>節點</returns>
		public MailItem GetAt(int index)
		{
			MailItem it = this.top;
			int i=0;
			// The walk starts at top, so index 0 is the newest item, and any index at or past the
			// count returns null.
			while(i < index && it != null)
			{
				it = it.NextNode;
				i++;
			}
	
			return it;
		}

		/// <summary>
		/// 移除第一個節點之後的節點總數目會-1 
		/// </summary>
		/// <returns>成功或失敗</returns>
		public bool RemoveTop()
		{
			try
			{
				if(this.top==null)
				{
					return false;
				}
				else
				{
					try
					{
						this.top = this.top.NextNode;
						this.myCount--;
					}
					catch(Exception)
					{
					}
				}
			}
			catch(Exception)
			{
			}
		
			return true;
		}
	}
}
