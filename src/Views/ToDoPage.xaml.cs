using Xamarin.Forms;

using FenveMex.ViewModels;

namespace FenveMex.Views
{
    public partial class ToDoPage : ContentPage
    {
        public ToDoPage()
        {
            InitializeComponent();

            // Each page gets its own new view model instance.
            BindingContext = new ToDoViewModel();
        }
    }
}
