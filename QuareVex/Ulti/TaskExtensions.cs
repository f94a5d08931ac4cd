/*
 * Forget's body is empty, so calling it neither awaits the task nor observes its result or
 * exceptions.
 */
using System.Threading.Tasks;

namespace QuareVex.Ulti
{
    public static class TaskExtensions
    {
        public static void Forget(this Task task)
        {

        }
    }
}
