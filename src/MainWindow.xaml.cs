/*
 * Wires the main window to a MainViewModel and switches password entry between a masked box and a
 * visible field. Typing in the masked box copies its text into the view model, which recomputes
 * the strength figures, and hiding the text copies the view model's password back into the masked
 * box. The visible or masked choice is read from user settings at startup and saved each time the
 * eye button toggles it. A Close command binding, a help link and an About dialog complete the
 * window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Microsoft.Win32;

namespace PasStrength
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // DataContext must be set before ShowPassword runs, because its hiding branch reads
            // the password from it.
            DataContext = new MainViewModel();

            CommandBinding closeCommand = new CommandBinding(ApplicationCommands.Close);
            // Close is always allowed, so any control bound to ApplicationCommands.Close stays
            // enabled.
            closeCommand.CanExecute +=
                (sender, args) => args.CanExecute = true;
            closeCommand.Executed += (sender, args) => Close();

            CommandBindings.Add(closeCommand);

            ShowPassword(User.Default.ShowPassword);
        }

        private void BtnWiki_OnClick(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://en.wikipedia.org/wiki/Password_strength");
        }

        private void BtnAbout_Clicked(object sender, RoutedEventArgs e)
        {
            var aboutWindow = new About {Owner = this};
            aboutWindow.ShowDialog();
        }

        private void ShowPassword(bool bShow)
        {
            if (bShow)
            {
                txtPassword.Visibility = Visibility.Collapsed;
                txtUserEntry.Visibility = Visibility.Visible;
                txtUserEntry.Focus();
                imgEye.Source = new BitmapImage(new Uri(@"Resources/eye-open.png", UriKind.Relative));
            }
            else
            {
                // Setting Password raises PasswordChanged, which writes the same text back to the
                // view model.
                txtPassword.Password = ((MainViewModel)DataContext).Password;
                txtPassword.Visibility = Visibility.Visible;
                txtUserEntry.Visibility = Visibility.Collapsed;
                txtPassword.Focus();
                imgEye.Source = new BitmapImage(new Uri(@"Resources/eye-closed.png", UriKind.Relative));
            }
        }

        private void TxtPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((MainViewModel)DataContext).Password = txtPassword.Password;
        }

        private void BtnHideShow_Clicked(object sender, RoutedEventArgs e)
        {
            // If the masked box is visible the text is currently hidden, so the click shows it,
            // and the reverse; the new state is then saved for the next start.
            bool bShow = txtPassword.Visibility == Visibility.Visible;
            ShowPassword(bShow);

            User.Default.ShowPassword = bShow;
            User.Default.Save();
        }
    }
}
