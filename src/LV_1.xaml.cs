using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Media;
using System.Windows.Threading;

namespace Angry_B_1_0
{
    /// <summary>
    /// Logica di interazione per LV_1.xaml
    /// </summary>
    public partial class LV_1 : UserControl
    {
        Livello lev; // istanza livello corrente
        Cannone cannon; // istanza cannone corrente
        DispatcherTimer timer; // timer utilizzato per l'effettuazione degli aggiornamenti del livello corrente
        /// <summary>
        /// Starts as null. Only UpdateLevel sets it, to "vittoria" or "sconfitta".
        /// </summary>
        string Bandiera; // la bandiera per capire lo stato della partita (se siamo in vittoria o somnfitta)
        SoundPlayer peggle_lv = new SoundPlayer(Angry_B_1_0.Properties.Resources.Peggle_Beat_3__Peggle_Deluxe___online_audio_converter_com_); // riproduttore della musica di sottofondo del livello
        bool bolla = true; // bandiera utilizzata per ottenere il risultato della finestra di inserimento del nome
        DispatcherTimer crono; // timer utilizzato per il cronometro del tempo impiegato per completare il livello
        int tempo_in_secondi = 0; // variabile che tiene conto del tempo speso dal giocatore
        public LV_1()
        {
            InitializeComponent();
            tempo.Content = "0:00"; // setto il testo iniziale
            tempo.HorizontalAlignment = HorizontalAlignment.Center; // setto l'allineamento orizzontale per la label del tempo
            tempo.VerticalAlignment = VerticalAlignment.Top; // setto l'allineamento verticale per la label del tempo
            crono = new DispatcherTimer(); // istanza il timer
            // The clock starts in the constructor, before Loaded runs, so time counts from the
            // moment the control is created.
            crono.Interval = new TimeSpan(0, 0, 0, 1); // ogni secondo
            crono.Tick += Crono_Tick; // funzione per chiamare ad ogni tick il timer
            crono.Start(); // avvio il timer
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            peggle_lv.PlayLooping(); // avvio la musica di sottofondo in play loop
            MainWindow main = (MainWindow)(Application.Current.MainWindow); // ottengo il riferimento alla mainwindow
            // The canvas takes the window's size, including its frame, and the wall bounces use
            // this size.
            canvas.Width = main.Width; // setto la larghezza del canvas
            canvas.Height = main.Height; // setto l'altezza del canvas
            lev = new Livello(); // istanzio il livello
            timer = new DispatcherTimer(); // istanzio il timer del livello
            // The game step runs about every 10 ms, and ball speeds are measured in pixels per
            // tick.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 10); // il timer avrà un intervallo di 10 millisecondi
            timer.Tick += Timer_Tick; // funzione de ferimento al timer per le chiamate ad ogni tick
            timer.Start(); // avvio il timer
            int larghezza = 20; //setto la larghezza del cannone
            int altezza = 60; // setto l'altezza del cannone
            // The cannon's top sits one cannon height above the vertical middle, so its base pivot
            // lies at the middle.
            _2DVect pos = new _2DVect(50, canvas.Height / 2 - altezza); // ottengo la posizione del cannone
            _2DVect spawn = new _2DVect(pos.X + ((larghezza / 2) - 10), pos.Y); // setto il punto di spawn delle palle del cannone
            cannon = new Cannone(pos, larghezza, altezza, Brushes.Red, spawn, canvas); // creo il cannone
            cannon.AddObjectToCanvas(canvas); // aggiungo il cannone al canvas
            Oggetto obj1 = new Oggetto(new _2DVect(600, 650), 50, 50, "Rectangle", Brushes.Crimson); // creo il primo ostacolo
            obj1.AddObjectToCanvas(canvas); //lo aggiungo al canvas
            lev.AddObstacle(obj1); // lo aggiungo alla lista degli ostacoli del livello
            Oggetto obj2 = new Oggetto(new _2DVect(800, 400), 50, 50, "Rectangle", Brushes.Crimson); // creo il secondo ostacolo
            obj2.AddObjectToCanvas(canvas); //lo aggiungo al canvas
            lev.AddObstacle(obj2); // lo aggiungo alla lista degli ostacoli del livello
            Oggetto obj3 = new Oggetto(new _2DVect(1000, 650), 50, 50, "Rectangle", Brushes.Crimson); // creo il terzo ostacolo
            obj3.AddObjectToCanvas(canvas); //lo aggiungo al canvas
            lev.AddObstacle(obj3); // lo aggiungo alla lista degli ostacoli del livello
            Oggetto obj4 = new Oggetto(new _2DVect(1200, 400), 50, 50, "Rectangle", Brushes.Crimson); // creo il quarto ostacolo
            obj4.AddObjectToCanvas(canvas); //lo aggiungo al canvas
            lev.AddObstacle(obj4); // lo aggiungo alla lista degli ostacoli del livello
            // Each enemy sits directly on top of an obstacle, from 40 at Y 610 to 650, or from 20
            // at Y 380 to 400, so reaching it means clearing the guard.
            Nemico nem1 = new Nemico(new _2DVect(600, 610), 40, 40, Brushes.DarkViolet); // creo il primo nemico
            nem1.AddObjectToCanvas(canvas); // lo aggiungo al canvas
            lev.AddEnemy(nem1); // lo aggiungo alla lista dei nemici del livello
            Nemico nem2 = new Nemico(new _2DVect(810, 380), 20, 20, Brushes.DarkViolet); // creo il secondo nemico
            nem2.AddObjectToCanvas(canvas); // lo aggiungo al canvas
            lev.AddEnemy(nem2); // lo aggiungo alla lista dei nemici del livello
            Nemico nem3 = new Nemico(new _2DVect(1000, 610), 40, 40, Brushes.DarkViolet); // creo il terzo nemico
            nem3.AddObjectToCanvas(canvas); // lo aggiungo al canvas
            lev.AddEnemy(nem3); // lo aggiungo alla lista dei nemici del livello
            Nemico nem4 = new Nemico(new _2DVect(1210, 380), 20, 20, Brushes.DarkViolet); // creo il quarto nemico
            nem4.AddObjectToCanvas(canvas); // lo aggiungo al canvas
            lev.AddEnemy(nem4); // lo aggiungo alla lista dei nemici del livello
        }
        private void Timer_Tick(object sender, EventArgs e) // funzione utilizzata per farlo scattare ad ogni tick del timer
        {
            MainWindow main = (MainWindow)(Application.Current.MainWindow); // ottengo il riferimento alla mainwindow
            // The timer is stopped during the update, so the message box's loop cannot run this
            // tick again; it restarts only while the game goes on.
            timer.Stop(); // fermo il timer del livello durante l'aggiornamento
            Bandiera = lev.UpdateLevel(cannon, Bandiera, canvas); // aggiorno il livello e ottengo il risultato della bandiera
            if (Bandiera == null) // se la partita non è finita
                timer.Start(); // riavvio il timer del livello
            if (Bandiera == "vittoria") // se la bandiera è settata come vittoria
            {
                timer.Stop(); // fermo il timer del livello
                crono.Stop(); // fermo il cronometro di gioco
                peggle_lv.Stop(); // fermo la musica di sottofondo del livello
                string time = OttieniStringaTempo(); // ottengo la stringa del tempo impiegato
                // canvas.Tag is passed as the level name. If Tag is not set, the value is null.
                SalvaTempo tempo = new SalvaTempo(time, (string)canvas.Tag); // apro una finestra di inserimento passando il tempo e il tag del livello attuale
                // ShowDialog blocks this handler until the window closes. The window never sets
                // DialogResult, so the result is false and the level list is always shown next.
                bolla=(bool)tempo.ShowDialog(); // ottengo il risultato del dialogo
                if (!bolla) // se la finestra di inserimento è stata chiusa
                {
                    main.gr_contenuto.Children.Clear(); // vado a pulire il mainwindow
                    main.gr_contenuto.Children.Add(new Livelli()); // e inserisco un nuovo contenuto
                }
            }
            if (Bandiera == "sconfitta") // se il giocatore ha perso
            {
                // Both timers are stopped before the content is swapped, so no tick runs on a
                // level that has been removed.
                timer.Stop(); // fermo il timer del livello
                crono.Stop(); // fermo il cronometro di gioco
                peggle_lv.Stop(); // fermo la musica di sottofondo del livello
                main.gr_contenuto.Children.Clear(); // vado a pulire il mainwindow
                main.gr_contenuto.Children.Add(new Livelli()); // e inserisco un nuovo contenuto
            }
        }
        private void Crono_Tick(object sender, EventArgs e) // funzione utilizzata per gestire le operazioni ad ognitick del cronometro
        {
            tempo_in_secondi++; // ad ogni tick incremento il tempo
            AggiornaLabelTempo(); // e chiamo la funzione che aggiorna la label
        }
        public string OttieniStringaTempo() // metodo per ottenere la stringa rappresentante l'ammontare di tempo speso sul canvas
        {
            int minuti = 0; // inizializzo i minuti a 0
            int secondi = tempo_in_secondi;  // inizializzo i secondi al tempo attuale
            string add = "";
            // Whole minutes are taken out by repeated subtraction: 125 seconds gives 2 minutes and
            // 5 seconds.
            while (secondi >= 60) // mentre i secondi sono almeno 60
            {
                minuti++; // aggiungo 1 ai minuti
                secondi-=60; // e sottraggo 60 ai secondi
            }
            // Single-digit seconds are zero-padded, so 125 seconds shows as "2:05".
            if (secondi < 10) // se i secondi sono inferiori a 10
                add = "0" + secondi;
            else
                add = secondi.ToString();
            string tempo = minuti +":"+ add; // compongo la stringa con i minuti e i secondi
            return tempo; // restituisco la stringa con il tempo
        }
        public void AggiornaLabelTempo() // metodo per aggiornare il testo della label del tempo
        {
            tempo.Content = OttieniStringaTempo();
        }
        private void UserControl_MouseMove(object sender, MouseEventArgs e) // funzione che viene eseguita quando il mouse si muove all'interno dell' user control relativo
        {
            // The position is taken relative to the window, not the canvas, but it is scaled by
            // the canvas height when aiming.
            System.Windows.Point p = e.GetPosition(null); // ottengo la posizione del mouse
            cannon.UpdateCannonRotation(p, canvas); // passo la posizione al cannone per l'aggiornamento della rotazione
        }

        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e) // funzione che viene eseguita quando il mouse viene premuto all'interno dell' user control relativo
        {
            System.Windows.Point p = e.GetPosition(null); // ottengo la posizione del mouse
            // Every mouse button fires a ball, and each press counts toward the ball limit.
            cannon.Fire(p, canvas); // passo la posizione al cannone per l'effettuazione dello sparo
        }
    }
}
