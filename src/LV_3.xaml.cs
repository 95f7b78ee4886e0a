using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Media.TextFormatting;
using System.Windows.Shapes;
using System.Windows.Input;

namespace Angry_B_1_0
{
    /// <summary>
    /// Logica di interazione per LV_3.xaml
    /// </summary>
    public partial class LV_3 : UserControl
    {
        /// <summary>
        /// Created in UserControl_Loaded, so it is null until the control is loaded; the mouse and
        /// timer handlers assume it already exists.
        /// </summary>
        private Livello lev; // livello di gioco
        private Cannone cannon; // cannone
        private DispatcherTimer timer; // timer 
        /// <summary>
        /// Starts null and is passed back into lev.UpdateLevel each tick; only the values
        /// "vittoria" and "sconfitta" end the level here.
        /// </summary>
        private string Bandiera; // bandiera
        private DispatcherTimer crono; // timer per il cronometro
        bool bolla = true;

        /// <summary>
        /// Counts whole seconds since the constructor started crono, not since Loaded.
        /// </summary>
        private int tempo_in_secondi = 0;// contatore per il cronometro
        System.Media.SoundPlayer peggle_lv = new System.Media.SoundPlayer(Angry_B_1_0.Properties.Resources.Peggle_Beat_3__Peggle_Deluxe___online_audio_converter_com_);
        public LV_3()
        {
            InitializeComponent();
            // inizializza il cronometro
            tempo.Content = "0:00";
            tempo.HorizontalAlignment = HorizontalAlignment.Center;
            tempo.VerticalAlignment = VerticalAlignment.Top;
            crono = new DispatcherTimer();
            // The constructor starts the stopwatch before the level is built, so it already runs
            // while UserControl_Loaded is setting up the scene.
            crono.Interval = new TimeSpan(0, 0, 0, 1); // incrementa il tempo con 1 secondo
            crono.Tick += Crono_Tick;
            crono.Start();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            peggle_lv.PlayLooping(); // avvia la musica di sottofondo in modalità loop

            // The cast throws if the application's main window is not a MainWindow.
            MainWindow main = (MainWindow)Application.Current.MainWindow;

            // The canvas takes the size of the whole window, so the fixed coordinates below count
            // from the window's top-left corner.
            canvas.Width = main.Width;
            canvas.Height = main.Height;

            lev = new Livello(); // crea un nuovo livello
            timer = new DispatcherTimer(); // crea un nuovo timer
            // The game loop runs every 10 ms and calls lev.UpdateLevel on each tick.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 10); // imposta l'intervallo a 10ms
            timer.Tick += Timer_Tick;
            timer.Start();

            int W = 20;
            int H = 60;
            // The cannon is raised by its height from the canvas middle; with a 900 px canvas, Y =
            // 450 - 60 = 390.
            _2DVect c_pos = new _2DVect(50, canvas.Height / 2 - H); // posizione del cannone
            // With W = 20, W / 2 - 10 is 0, so the nozzle starts at the cannon's own position.
            _2DVect nozzlePos = new _2DVect(c_pos.X + (W / 2 - 10), c_pos.Y); // posizione dell'estremità del cannone

            cannon = new Cannone(c_pos, W, H, Brushes.Red, nozzlePos, canvas); // crea il cannone
            cannon.AddObjectToCanvas(canvas); // aggiunge il cannone alla tela

            // piattaforma rettangolare 
            Oggetto pl1 = new Oggetto(new _2DVect(650, 50), 800, 20, "Rectangle", Brushes.Violet);
            pl1.AddObjectToCanvas(canvas);
            lev.AddObstacle(pl1);

            // piattaforma verticale a destra
            Oggetto pl2 = new Oggetto(new _2DVect(1450, 50), 20, 750, "Rectangle", Brushes.Violet);
            pl2.AddObjectToCanvas(canvas);
            lev.AddObstacle(pl2);

            // piattaforma rettangolare
            Oggetto pl3 = new Oggetto(new _2DVect(650, 780), 800, 20, "Rectangle", Brushes.Violet);
            pl3.AddObjectToCanvas(canvas);
            lev.AddObstacle(pl3);
            // nemici
            Nemico en1 = new Nemico(new _2DVect(900, 200), 20, 20, Brushes.DeepPink);
            en1.AddObjectToCanvas(canvas);
            lev.AddEnemy(en1);

            Nemico en2 = new Nemico(new _2DVect(1000, 250), 20, 20, Brushes.DeepPink);
            en2.AddObjectToCanvas(canvas);
            lev.AddEnemy(en2);

            Nemico en3 = new Nemico(new _2DVect(1100, 300), 20, 20, Brushes.DeepPink);
            en3.AddObjectToCanvas(canvas);
            lev.AddEnemy(en3);

            Nemico en4 = new Nemico(new _2DVect(1200, 350), 20, 20, Brushes.DeepPink);
            en4.AddObjectToCanvas(canvas);
            lev.AddEnemy(en4);

            Nemico en5 = new Nemico(new _2DVect(1100, 400), 20, 20, Brushes.DeepPink);
            en5.AddObjectToCanvas(canvas);
            lev.AddEnemy(en5);

            Nemico en6 = new Nemico(new _2DVect(1000, 450), 20, 20, Brushes.DeepPink);
            en6.AddObjectToCanvas(canvas);
            lev.AddEnemy(en6);

            Nemico en7 = new Nemico(new _2DVect(900, 500), 20, 20, Brushes.DeepPink);
            en7.AddObjectToCanvas(canvas);
            lev.AddEnemy(en7);

            Nemico en8 = new Nemico(new _2DVect(880, 320), 70, 70, Brushes.DeepPink);
            en8.AddObjectToCanvas(canvas);
            lev.AddEnemy(en8);

        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            MainWindow main = (MainWindow)Application.Current.MainWindow;
            // The timer is stopped during the update, so the message box's loop cannot run this
            // tick again; it restarts only while the game goes on.
            timer.Stop(); // ferma il timer durante l'aggiornamento
            Bandiera = lev.UpdateLevel(cannon, Bandiera, canvas);
            if (Bandiera == null) // se la partita non è finita
                timer.Start(); // riavvia il timer
            // Both timers are stopped before the modal dialog opens; otherwise ticks would keep
            // running while the dialog waits for input.
            if (Bandiera == "vittoria")
            {
                timer.Stop();
                crono.Stop();           // ferma il cronometro
                peggle_lv.Stop();       // ferma la musica di sottofondo
                string tempo = OttieniStringaTempo();
                // canvas.Tag tells SalvaTempo which level the time belongs to. The cast yields
                // null if no Tag was set.
                SalvaTempo SalvaTempo = new SalvaTempo(tempo, (string)canvas.Tag);
                // ShowDialog returns bool?, so this cast throws if the result is null. Only a
                // false result goes back to the level list here.
                bolla = (bool)SalvaTempo.ShowDialog();
                if (!bolla)
                {
                    main.gr_contenuto.Children.Clear();
                    main.gr_contenuto.Children.Add(new Livelli());
                }
            }
            if (Bandiera == "sconfitta")
            {
                timer.Stop();
                crono.Stop();           // ferma il cronometro
                peggle_lv.Stop();       // ferma la musica di sottofondo
                main.gr_contenuto.Children.Clear();
                main.gr_contenuto.Children.Add(new Livelli());
            }
        }

        private void Crono_Tick(object sender, EventArgs e)
        {
            tempo_in_secondi++;
            AggiornaLabelTempo();
        }

        // Metodo per formattare il tempo in minuti e secondi
        public string OttieniStringaTempo()
        {
            // Calcola i minuti e i secondi dal tempo in secondi totali
            int min = 0;

            int sec = tempo_in_secondi;
            string sec2 = ("");
            while (sec >= 60)
            {
                min++;
                sec -= 60;
            }
            // Seconds are padded to two digits: 125 s gives "2:05".
            if (sec < 10) sec2 = ("0" + sec); else sec2 = (sec).ToString();

            string tempo = min + ":" + sec2;
            return tempo; // Restituisce la stringa del tempo pronta per la stampa
        }

        public void AggiornaLabelTempo()
        {
            tempo.Content = OttieniStringaTempo(); // Usa il metodo appena creato
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            // The position is taken relative to the window (null), which matches the canvas
            // because the canvas fills the window.
            System.Windows.Point mousePos = e.GetPosition(null);
            cannon.UpdateCannonRotation(mousePos, canvas);
        }

        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Point mousePos = e.GetPosition(null);
            cannon.Fire(mousePos, canvas);
        }

    }
}
