/*
 * Shows regions and sights on tabs; tapping one filters the view model's destinations by that
 * item's id and pushes a content page titled with it.
 */
using FenveMex.Models;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FenveMex.Views
{
    public partial class DestinationPage : TabbedPage
    {
        private DestinationViewModel vm;

        public DestinationPage()
        {
            InitializeComponent();
            // The view model is kept in a field so both tap handlers can filter its Source.
            vm = new DestinationViewModel();
            this.BindingContext = vm;
        }

        async void onRegionTap(object sender, ItemTappedEventArgs e)
        {
            if (e == null) return;
            var region = (Region)e.Item;
            // For a region with id 3, only destinations whose region is 3 are kept; ToList makes a
            // separate list for the pushed page.
            var list = vm.Source.Where(p => p.region == region.id).ToList();
            await Navigation.PushAsync(new DestinationContentPage(list, region.title));
            ((ListView)sender).SelectedItem = null;
        }

        async void onSightTap(object sender, ItemTappedEventArgs e)
        {
            // Sights show before destinations load, and stay when that load fails.
            if (e == null || vm.Source == null) return;
            var sight = (Sight)e.Item;
            var list = vm.Source.Where(p => p.sight == sight.id).ToList();
            await Navigation.PushAsync(new DestinationContentPage(list, sight.title));
            ((ListView)sender).SelectedItem = null;
        }

        void onItemSelected (object sender, SelectedItemChangedEventArgs e) {
            var view = (ListView)sender;
            // Clearing the selection straight away keeps no row highlighted.
            view.SelectedItem = null;
        }
    }
}
