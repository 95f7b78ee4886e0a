/*
 * Fills a leaderboard when the control loads: users are read, sorted and placed into one of three
 * lists by their level string. The exit button swaps this control for the menu.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Angry_B_1_0
{
    public partial class Classifica : UserControl
    {

        public Classifica()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            List<Utente> graduatoria = GestioneFile.OttieniUtenti();
            // Uses the default comparer of Utente, so each list keeps that order.
            graduatoria.Sort();

            foreach (Utente U in graduatoria)
            {
                // A user whose level matches none of the three strings is not shown.
                if (U.liv == "LIV_1"){
                    Livello_1.Items.Add(U.ToString());
                }
                if (U.liv == "LIV_2"){
                    Livello_2.Items.Add(U.ToString());
                }
                if (U.liv == "LIV_3") {
                    Livello_3.Items.Add(U.ToString());
                }
            }
        }

        private void Uscita_Click(object sender, RoutedEventArgs e)
        {
            var MW = (MainWindow)Application.Current.MainWindow;
            // Clearing first leaves the menu as the only child.
            MW.gr_contenuto.Children.Clear();
            MW.gr_contenuto.Children.Add(new Menù());
        }
    }
}
