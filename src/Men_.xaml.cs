/*
 * Main menu control. It plays a menu track once when loaded, and its buttons replace the main
 * window's content grid with the level list or the leaderboard, or close the window. Hovering over
 * the play button shows six labels, and moving the mouse off hides them again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Angry_B_1_0
{
    /// <summary>
    /// Logica di interazione per Menù.xaml
    /// </summary>
    public partial class Menù : UserControl
    {
        #region Menu
        /// <summary>
        /// The track is read from an embedded resource stream; Play runs it once, unlike the
        /// levels' PlayLooping.
        /// </summary>
        System.Media.SoundPlayer peggle_menu = new System.Media.SoundPlayer(Angry_B_1_0.Properties.Resources.Brawl_Stars_OST___Menu__online_audio_converter_com_);


        public Menù()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            peggle_menu.Play();
        }

        private void Bt_gioca_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = (MainWindow)Application.Current.MainWindow;
            // Clearing first leaves the new screen as the grid's only child, so it is not stacked
            // on top of the menu.
            main.gr_contenuto.Children.Clear();
            main.gr_contenuto.Children.Add(new Livelli());
        }

        private void Bt_esci_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = (MainWindow)Application.Current.MainWindow;
            main.Close();
        }

        private void Bt_tabella_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = (MainWindow)Application.Current.MainWindow;
            main.gr_contenuto.Children.Clear();
            main.gr_contenuto.Children.Add(new Classifica());
        }

        #endregion
        private void Bt_gioca_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            
            lb_corsa1.Visibility = Visibility.Visible;
            lb_corsa2.Visibility = Visibility.Visible;
            lb_corsa3.Visibility = Visibility.Visible;
            lb_maratona1.Visibility = Visibility.Visible;
            lb_maratona2.Visibility = Visibility.Visible;
            lb_maratona3.Visibility = Visibility.Visible;

        }

        private void Bt_gioca_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            
            // Hidden rather than Collapsed keeps the labels' layout space, so the rest of the menu
            // does not shift as the mouse enters and leaves.
            lb_maratona1.Visibility = Visibility.Hidden;
            lb_maratona2.Visibility = Visibility.Hidden;
            lb_maratona3.Visibility = Visibility.Hidden;
            lb_corsa1.Visibility = Visibility.Hidden;
            lb_corsa2.Visibility = Visibility.Hidden;
            lb_corsa3.Visibility = Visibility.Hidden;

        }
    }
}
