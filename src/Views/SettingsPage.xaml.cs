using System;
using Xamarin.Forms;
using FenveMex.Utils;

namespace FenveMex.Views
{
    public partial class SettingsPage : ContentPage
    {
        static readonly string[] languageCodes = { "kg", "tr", "ru", "en", "ar", "ch" };

        SettingsViewModel vm;

        public SettingsPage()
        {
            InitializeComponent();

            vm = new SettingsViewModel();
            BindingContext = vm;
            languagePicker.SelectedIndex = Array.IndexOf(languageCodes, Settings.Lang);
        }

        /// <summary>
        /// Stores the chosen language; this page follows at once, the main menu when it appears
        /// again.
        /// </summary>
        void onLanguageChosen(object sender, EventArgs e)
        {
            Settings.Lang = languageCodes[languagePicker.SelectedIndex];
            vm.resetUI();
        }
    }
}
