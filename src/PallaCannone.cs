using System;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Angry_B_1_0
{
    // Definizione della classe PallaCannone, derivata dalla classe Oggetto
    class PallaCannone : Oggetto
    {
        // Timer per tenere traccia del tempo di vita della PallaCannone
        private DispatcherTimer lifeTimer;

        // Variabili di stato per velocità, accelerazione e massa
        private _2DVect velocity { get; set; }
        /// <summary>
        /// Reset to zero after every UpdatePosition, so forces act only for the single step in
        /// which they are applied.
        /// </summary>
        private _2DVect acceleration { get; set; }
        private int mass { get; set; }

        // Proprietà pubbliche per accedere e modificare velocità, accelerazione e massa
        public _2DVect Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }
        public _2DVect Acceleration
        {
            get { return acceleration; }
            set { acceleration = value; }
        }
        public int Mass
        {
            get { return mass; }
            set { mass = value; }
        }

        // Dichiarazione delle variabili per definire la durata della vita della PallaCannone
        private int lifeSpan = 10;
        private int lifeCounter = 0;

        // Costruttore della classe PallaCannone, dove vengono inizializzati i parametri e il timer
        public PallaCannone(_2DVect pos, int w, int h, string shapeType, Brush color, int m) : base(pos, w, h, shapeType, color)
        {
            // Inizializzazione velocità, accelerazione e massa
            velocity = new _2DVect(0, 0);
            acceleration = new _2DVect(0, 0);
            mass = m;

            // Configurazione e avvio del timer per gestire il tempo di vita della PallaCannone
            lifeTimer = new DispatcherTimer();
            // Ticks once per second; with lifeSpan 10 the ball lasts about 10 seconds, counted
            // from construction.
            lifeTimer.Interval = new TimeSpan(0, 0, 0, 0, 1000);
            lifeTimer.Tick += LifeTimer_Tick;
            lifeTimer.Start();
        }

        // Metodo per aggiornare il contatore di vita ogni volta che il timer scatta
        private void LifeTimer_Tick(object sender, EventArgs e)
        {
            lifeCounter++;
            if (lifeCounter >= lifeSpan) // se la palla ha finito il suo tempo di vita
                lifeTimer.Stop(); // fermo il timer, che non serve più
        }

        // Metodo per aggiornare la posizione della PallaCannone
        public bool UpdatePosition()
        {
            // Aggiorna le coordinate grafiche dell'oggetto sulla base della sua posizione
            Canvas.SetLeft(UIObject, Position.X);
            Canvas.SetTop(UIObject, Position.Y);

            // Applica la velocità alla posizione e l'accelerazione alla velocità
            velocity.Add(acceleration);
            position.Add(velocity);
            acceleration.Mult(new _2DVect(0, 0)); // Azzera l'accelerazione alla fine dell'applicazione

            // Restituisce true se il contatore di vita non ha ancora raggiunto la durata di vita definita
            return lifeCounter < lifeSpan;
        }

        // Metodo per applicare una forza alla PallaCannone, tenendo conto della sua massa
        public void ApplyForce(_2DVect force)
        {
            // F = m·a, so dividing by mass means heavier balls gain less speed from the same
            // force. Mass must not be zero.
            _2DVect f = _2DVect.Div(force, mass); // Calcola la forza risultante divisa per la massa
            acceleration.Add(f); // Aggiunge l'accelerazione risultante
        }
    }
}
