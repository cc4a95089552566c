/*
 * Getting-here screen built from its XAML and bound to a new GettingHereViewModel.
 */
using Xamarin.Forms;

namespace FenveMex.Views
{
    public partial class GettingHerePage : ContentPage
    {
        public GettingHerePage()
        {
            InitializeComponent();

            BindingContext = new GettingHereViewModel();
        }
    }
}
