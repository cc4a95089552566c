/*
 * Facts screen built from its XAML and bound to a new FactsViewModel.
 */
using Xamarin.Forms;

namespace FenveMex.Views
{
    public partial class FactsPage : ContentPage
    {
        public FactsPage()
        {
            InitializeComponent();

            BindingContext = new FactsViewModel();
        }
    }
}
