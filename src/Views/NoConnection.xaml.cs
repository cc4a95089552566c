/*
 * Offline notice page built from its XAML and bound to a new NoConnectionViewModel.
 */
using Xamarin.Forms;

namespace FenveMex.Views
{
    public partial class NoConnection : ContentPage
    {
        public NoConnection()
        {
            InitializeComponent();

            BindingContext = new NoConnectionViewModel();
        }
    }
}
