using Xamarin.Forms;

namespace QuareVex.Ulti
{
    public static class ViewExtension
    {
        /// <summary>
        /// The nearest ancestor of type T, or null when there is none.
        /// </summary>
        public static T GetParent<T>(this Element element) where T : Element
        {
            var parent = element.Parent;
            while (parent != null && !(parent is T))
                parent = parent.Parent;
            return (T)parent;
        }
    }
}
