/*
 * Phone number kinds backed by int, from Home = 0 to Other = 6; reordering the members changes
 * their numeric values.
 */
namespace QuareVex.Entities
{
    public enum PhoneType : int
    {
        Home,
        HomeFax,
        Work,
        WorkFax,
        Pager,
        Mobile,
        Other
    }
}
