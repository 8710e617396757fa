namespace NSFtoPSTConverter
{
	/// <summary>
	/// Startup settings plus the current license; License stays null and Login false until
	/// something sets them.
	/// </summary>
	public class InitSetting
	{
		private string myCountry_Code;
		private string myCountry_Name;
		/// <summary>
		/// NumberSize is text, not a number, so any numeric use needs parsing first.
		/// </summary>
		private string myNumberSize;
		private bool myLogin;	//是否登入
		private Lisense myLC;	//授權

		public InitSetting()
		{
		}

		/// <summary>
		/// Country Code
		/// </summary>
		public string Country_Code
		{
			get{return this.myCountry_Code;} set{this.myCountry_Code=value;}
		}

		/// <summary>
		/// Country Name
		/// </summary>
		public string Country_Name
		{
			get{return this.myCountry_Name;} set{this.myCountry_Name=value;}
		}

		/// <summary>
		/// Number Size
		/// </summary>
		public string NumberSize
		{
			get{return this.myNumberSize;} set{this.myNumberSize=value;}
		}

		/// <summary>
		/// 是否登入
		/// </summary>
		public bool Login
		{
			get{return this.myLogin;} set{this.myLogin =value ;} 
		}

		/// <summary>
		/// License
		/// </summary>
		public Lisense License
		{
			get{return this.myLC;} set{this.myLC=value;}
		}
	}
}
