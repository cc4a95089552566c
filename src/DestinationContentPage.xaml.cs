/*
 * Builds a titled page whose XAML bindings read the given destinations through a new view model.
 */
using FenveMex.Models;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FenveMex
{
    public partial class DestinationContentPage : ContentPage
    {
        public DestinationContentPage(List<Destination> destinations, string title)
        {
            InitializeComponent();

            Title = title;
            // Each page gets its own view model, which wraps the caller's list.
            BindingContext = new DestinationContentViewModel
            {
                Source = destinations
            };
        }
    }
}
