namespace NSFtoPSTConverter
{
	/// <summary>
	/// Name and path of one attachment; both start null and are stored without checks.
	/// </summary>
	public class AttachmentList
	{
		private string myFileName;
		private string myFilePath;

		/// <summary>
		/// 建構函式
		/// </summary>
		public AttachmentList()
		{
		}

		/// <summary>
		/// 附件檔名
		/// </summary>
		public string fileName
		{
			get{return this.myFileName;} 
			set{ this.myFileName =value ;} 
		}

		/// <summary>
		/// 附件路徑
		/// </summary>
		public string filepath
		{
			get{return this.myFilePath;} 
			set{ this.myFilePath =value ;} 
		}
	}
}
