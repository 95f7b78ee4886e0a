using System;
using System.Windows;
using System.Windows.Controls;

namespace Angry_B_1_0
{
    /// <summary>
    /// Logica di interazione per SalvaTempo.xaml
    /// </summary>
    public partial class SalvaTempo : Window
    { // classe utilizzata per incorporare la finestra di inserimento del nome per salvare il tempo all'interno della finestra del gioco
        /// <summary>
        /// Holds the time string exactly as shown to the player, in "m:ss" form, so it is saved as
        /// displayed.
        /// </summary>
        private string tempo; // variabile con la stringa del tempo speso
        private string game; // variabile con la stringa del livello giocato
        public SalvaTempo(string t, string livello) // costruttore della classe
        {
            InitializeComponent(); // inizializzo gli elementi
            tempo = t; // inizializzo la variabile
            lb_tempo.Content = tempo; // setto il contenuto della label
            game = livello; // inizializzo la variabile
        }
        private void Bt_salva_Click(object sender, RoutedEventArgs e) // metodo che gestisce la chiusura della finestra di inserimento
        {
            // An empty name is refused and the window stays open; a name of only spaces is
            // accepted.
            if(tb_nome.Text.Equals("")) // se il campo del nome è vuoto
                MessageBox.Show("Compila il campo del nome!"); // mostro un messaggio di errore
            else // altrimenti
            {
                Utente u=new Utente(tb_nome.Text, tempo, game); // creo un oggetto di tipo Utente con il nome inserito, il tempo e il livello
                // The file is written before the window closes, so a failing save leaves the
                // window open.
                GestioneFile.AggiungiUtente(u); // chiamo il metodo per la gestione del salvataggio del tempo
                this.Close(); // chiudo la finestra
            }
        }
    }
}
