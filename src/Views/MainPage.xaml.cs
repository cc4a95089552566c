/*
 * Runs the app's main menu, which shows four labels and a settings action. Tapping one slides the
 * other labels off to the right, one after another, then hides this page and pushes the chosen
 * page. Each time the page appears it checks connectivity: without a connection it pops and pushes
 * a no-connection page, otherwise it shows the page again, resets the view model and slides the
 * labels back. The order of values in positions must match the order animateBack reads them.
 */
using System;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Connectivity;
using FenveMex.Views;

namespace FenveMex.Views
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// One X value per label, in the order destination, to-do, getting-here, facts, which is
        /// the order animateBack reads indexes 0 to 3.
        /// </summary>
        List<double> positions;
        MainViewModel vm;
        public MainPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            vm = new MainViewModel();
            BindingContext = vm;

            // Filled after InitializeComponent so that the named labels already exist when their X
            // values are read.
            positions = new List<double>();
            positions.Add(labelDestination.X);
            positions.Add(labelToDo.X);
            positions.Add(labelGettingHere.X);
            positions.Add(labelFacts.X);
        }
        protected override async void OnAppearing()
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                // Without a connection this page is popped before NoConnection is pushed.
                Navigation.PopAsync();
                await Navigation.PushAsync(new NoConnection());
            }
            else
            {
                // animate sets IsVisible to false before pushing a page, so the page is made
                // visible again when it reappears.
                IsVisible = true;
                vm.ResetUI();
                animateBack();
            }

        }

        /// <summary>
        /// Each handler passes a fixed id to animate: 1 destination, 2 to-do, 3 getting here, 4
        /// facts, 5 settings.
        /// </summary>
        void Nav_Destination(object sender, EventArgs e)
        {
            animate(1);
        }
        void Nav_ToDo(object sender, EventArgs e)
        {
            animate(2);
        }
        void Nav_GettingHere(object sender, EventArgs e)
        {
            animate(3);
        }
        void Nav_Facts(object sender, EventArgs e)
        {
            animate(4);
        }
        void GotoSettings(object sender, EventArgs e)
        {
            animate(5);
        }
        /// <summary>
        /// The tapped label stays in place while each of the others is moved one page width to the
        /// right. The moves are awaited in turn, so three labels at 200 ms each take about 600 ms
        /// before the page is pushed.
        /// </summary>
        private async Task animate(int id)
        {
            switch (id)
            {
                case 1:
                    await labelToDo.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    await labelGettingHere.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    await labelFacts.TranslateTo(Width, 0, 200, Easing.CubicIn);

                    IsVisible = false;
                    await Navigation.PushAsync(new DestinationPage());
                    break;
                case 2:
                    await labelDestination.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    await labelGettingHere.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    await labelFacts.TranslateTo(Width, 0, 200, Easing.CubicIn);

                    IsVisible = false;
                    await Navigation.PushAsync(new ToDoPage());
                    break;
                case 3:
                    await labelDestination.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    await labelToDo.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    await labelFacts.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    IsVisible = false;
                    await Navigation.PushAsync(new GettingHerePage());
                    break;
                case 4:
                    await labelDestination.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    await labelToDo.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    await labelGettingHere.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    IsVisible = false;
                    await Navigation.PushAsync(new FactsPage());

                    break;
                // Settings is not one of the labels, so all four labels slide out here, taking
                // about 800 ms.
                case 5:
                    await labelDestination.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    await labelToDo.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    await labelGettingHere.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    await labelFacts.TranslateTo(Width, 0, 200, Easing.CubicIn);
                    IsVisible = false;
                    await Navigation.PushAsync(new SettingsPage());
                    break;
            }
        }

        /// <summary>
        /// Uses the same one-after-another order at 200 ms per label. The targets are the X values
        /// saved in the constructor, not zero.
        /// </summary>
        private async Task animateBack()
        {
            await labelDestination.TranslateTo(positions[0], 0, 200, Easing.CubicIn);
            await labelToDo.TranslateTo(positions[1], 0, 200, Easing.CubicIn);
            await labelGettingHere.TranslateTo(positions[2], 0, 200, Easing.CubicIn);
            await labelFacts.TranslateTo(positions[3], 0, 200, Easing.CubicIn);
        }
    }
}
