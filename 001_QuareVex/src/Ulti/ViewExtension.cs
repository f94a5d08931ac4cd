using Xamarin.Forms;

namespace QuareVex.Ulti
{
    public static class ViewExtension
    {
    }
}
