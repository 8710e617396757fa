namespace NSFtoPSTConverter
{
	/// <summary>
	/// Plain holder of license fields; nothing here parses or checks them, so dates and status stay
	/// as the text they were given.
	/// </summary>
	public class Lisense
	{
		/// <summary>
		/// Every field starts null until set.
		/// </summary>
		public Lisense()
		{
		}

		private string myProduct;	//產品
		private string myPlan;	//方案
		private string myemail_id;	//帳號
		private string mymachine_id;	//機器編號
		private string myserial_no;	//序號
		private string mystart_date;	//啟用日期
		private string myexpire_date;	//終止日期
		/// <summary>
		/// The signature is stored as given; this class does not verify it against the other
		/// fields.
		/// </summary>
		private string mysignature;	//簽章
		private string mySTATUS; //狀態
		private string myOffLineKey; //離線用授權碼

		/// <summary>
		/// 產品
		/// </summary>
		public string Product
		{
			get{return myProduct;} set{myProduct=value;}
		}

		/// <summary>
		/// 方案
		/// </summary>
		public string Plan
		{
			get{return myPlan;} set{myPlan=value;}
		}

		/// <summary>
		/// 帳號
		/// </summary>
		public string email_id
		{
			get{return myemail_id;} set{myemail_id=value;}
		}

		/// <summary>
		/// 機器編號
		/// </summary>
		public string machine_id
		{
			get{return mymachine_id;} set{mymachine_id=value;}
		}

		/// <summary>
		/// 序號
		/// </summary>
		public string serial_no
		{
			get{return myserial_no;} set{myserial_no=value;}
		}

		/// <summary>
		/// 啟用日期
		/// </summary>
		public string start_date
		{
			get{return mystart_date;} set{mystart_date=value;}
		}

		/// <summary>
		/// 終止日期
		/// </summary>
		public string expire_date
		{
			get{return myexpire_date;} set{myexpire_date=value;}
		}

		/// <summary>
		/// 簽章
		/// </summary>
		public string signature
		{
			get{return mysignature;} set{mysignature=value;}
		}

		/// <summary>
		/// 狀態
		/// </summary>
		public string STATUS
		{
			get{return mySTATUS;} set{mySTATUS=value;}
		}

		/// <summary>
		/// 離線用授權碼
		/// </summary>
		public string OffLineKey
		{
			get{return myOffLineKey;} set{myOffLineKey=value;}
		}
	}
}
