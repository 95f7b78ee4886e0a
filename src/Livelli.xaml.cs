using System.Windows;
using System.Windows.Controls;
using System.Media;

namespace Angry_B_1_0
{
    /// <summary>
    /// Logica di interazione per Livelli.xaml
    /// </summary>
    public partial class Livelli : UserControl
    {
        /// <summary>
        /// A new player is created with each Livelli instance, and it is built when the control is
        /// constructed.
        /// </summary>
        SoundPlayer peggle_livelli = new SoundPlayer(Angry_B_1_0.Properties.Resources.Menu__Duel__Peggle_Deluxe____online_audio_converter_com_); // riproduttore della musica di sottofondo per la schermata attuale
        public Livelli()
        {
            InitializeComponent();
        }

        private void Bt_indietro_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = (MainWindow)(Application.Current.MainWindow); // ottengo il riferimento alla mainwindow
            // Screens are swapped by clearing the main window's content grid and adding a single
            // new control.
            main.gr_contenuto.Children.Clear(); // elimino tutto il contenuto dalla mainwindow
            main.gr_contenuto.Children.Add(new Menù()); //aggiungo il contenuto alla mainwindow
        }
        private void Livello_1_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = (MainWindow)(Application.Current.MainWindow); // ottengo il riferimento alla mainwindow
            main.gr_contenuto.Children.Clear(); // elimino tutto il contenuto dalla mainwindow
            main.gr_contenuto.Children.Add(new LV_1()); //aggiungo il contenuto alla mainwindow
        }

        private void Livello_2_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = (MainWindow)(Application.Current.MainWindow); // ottengo il riferimento alla mainwindow
            main.gr_contenuto.Children.Clear(); // elimino tutto il contuneuto dalla mainwindow
            main.gr_contenuto.Children.Add(new LV_2()); //aggiungo il contenuto alla mainwindow
        }

        private void Livello_3_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = (MainWindow)(Application.Current.MainWindow); // ottengo il riferimento alla mainwindow
            main.gr_contenuto.Children.Clear(); // elimino tutto il contuneuto dalla mainwindow
            main.gr_contenuto.Children.Add(new LV_3()); //aggiungo il contenuto alla mainwindow
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Play is not looped, unlike the level music, so the menu track plays once.
            peggle_livelli.Play(); // avvio il riproduttore della musica di sottofondo per la schermata corrente
        }
    }
}
