/*
 * Maps one row of the CallLog SQLite table: the name and number called, when, and a colleague
 * flag.
 */
using System;
using SQLite.Net.Attributes;
namespace QuareVex.Entities
{

	[Table("CallLog")]
	public class CallLog
	{

		/// <summary>
		/// The database assigns this value on insert.
		/// </summary>
		[AutoIncrement, PrimaryKey, Column("_id")]
		public int Id { get; set; }

		[MaxLength(64)]
		public string Name { get; set; }

		[MaxLength(20)]
		public string MobilePhone { get; set; }

		public DateTime CallTime { get; set; }

		public bool IsColleage { get; set; }

		public long CalledId { get; set; }

	}
}
