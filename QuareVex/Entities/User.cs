/*
 * Maps a user row to the SQLite table "User", with Id in the "_id" primary-key column, Name in
 * "EmpName", and length limits declared on the string columns.
 */
using SQLite.Net.Attributes;

namespace QuareVex.Entities
{
    [Table("User")]
    public class User
    {
        /// <summary>
        /// Fills all seven columns at once; id becomes the primary key, so two users built with the
        /// same id stand for the same row.
        /// </summary>
        public User(string mobileCode, string employeeNo, long companyId, long id, string name, string password, string mobilePhone)
        {
            MobileCode = mobileCode;
            EmployeeNo = employeeNo;
            CompanyId = companyId;
            Password = password;
            Id = id;
            Name = name;
            MobilePhone = mobilePhone;
        }

        public User()
        {
        }

        public long CompanyId { get; set; }

        [MaxLength(6)]
        public string EmployeeNo { get; set; }

        [Column("_id")]
        [PrimaryKey]
        public long Id { get; set; }

        [MaxLength(20)]
        public string MobileCode { get; set; }

        [MaxLength(20)]
        public string MobilePhone { get; set; }

        [Column("EmpName")]
        [MaxLength(100)]
        public string Name { get; set; }

        [MaxLength(6)]
        public string Password { get; set; }
    }
}
