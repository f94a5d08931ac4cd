namespace QuareVex.Entities
{
	/// <summary>
	/// 通讯录数据结构
	/// </summary>
	public class Client
	{
		/// <summary>
		/// 用户ID
		/// </summary>
		public long Id{ get; set; }

		/// <summary>
		/// 客户名称
		/// </summary>
		public string ClientName{ get; set; }

		/// <summary>
		/// 客户类型(1：本企业员工  2：其它)
		/// </summary>
		public int ClientType{ get; set; }

		/// <summary>
		/// 申请会员ID
		/// </summary>
		public long CompanyId{ get; set; }

		/// <summary>
		/// 状态：1未注册，2已加入，3申请中，4邀请取消，5已拒绝
		/// </summary>
		public int ClientStatus{ get; set; }

		/// <summary>
		/// 公司名称
		/// </summary>
		public string CompanyName{ get; set; }

		/// <summary>
		/// 客户的邮箱
		/// </summary>
		public string Email{ get; set; }

		/// <summary>
		/// 员工 ID
		/// </summary>
		public long EmployeeId{ get; set; }

		/// <summary>
		/// 企业ID
		/// </summary>
		public long EnterpriseId{ get; set; }

		/// <summary>
		/// 传真
		/// </summary>
		public string Fax{ get; set; }

		/// <summary>
		/// 家庭电话
		/// </summary>
		public string HomePhone{ get; set; }

		/// <summary>
		/// 手机号码
		/// </summary>
		public string MobilePhone{ get; set; }

		/// <summary>
		/// 客户昵称
		/// </summary>
		public string NickName{ get; set; }

		/// <summary>
		/// 办公室电话
		/// </summary>
		public string OfficePhone{ get; set; }

		/// <summary>
		/// 特服电话
		/// </summary>
		public string SpecialTelLine{ get; set; }

		/// <summary>
		///客户标题
		/// </summary>
		public string Title{ get; set; }
	}
}
