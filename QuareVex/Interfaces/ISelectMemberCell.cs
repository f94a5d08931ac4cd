/*
 * Contract for a member-selection cell that can be told to clear its check.
 */
namespace QuareVex.Interfaces
{
    public interface ISelectMemberCell
    {
        void Uncheck();
    }
}
