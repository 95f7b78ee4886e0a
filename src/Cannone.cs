using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Angry_B_1_0
{
    class Cannone: Oggetto
    { // classe utilizzata per gestire il cannone del gioco e le relative interazioni
        public List<PallaCannone> palleCannone; // lista delle palle sparate dal cannone
        public _2DVect spawnPoint; // punto di spawn delle palle
        public double Angle; // angolo del cannone
        public double Force; // forza da applicare alle palle
        public Ellipse shootPoint; // punto di sparo
        /// <summary>
        /// Because Fire checks usedBalls &lt;= maxBalls, 14 balls can be fired, counting from 0
        /// through 13.
        /// </summary>
        public int maxBalls = 13; // massimo numero di palle da sparare
        public int usedBalls = 0; // numero delle palle sparate
        public Cannone(_2DVect pos, int w, int h, Brush color, _2DVect sp, Canvas canvas) : base(pos, w, h, "Rectangle", color) // costruttore della classe
        {
            palleCannone = new List<PallaCannone>(); // inizializzo la lista
            spawnPoint = sp; // inizializzo la variabile
            Angle = 0; // inizializzo la variabile
            Force = 10; // inizializzo la variabile
            
            shootPoint = new Ellipse(); // inizializzo il punto di sparo
            shootPoint.Width = 20; // setto la larghezza del punto di sparo
            shootPoint.Height = 20; // setto l'altezza del punto di sparo
            shootPoint.Fill = Brushes.YellowGreen; // setto il colore del punto di sparo
            Canvas.SetLeft(shootPoint, spawnPoint.X); // setto la x del punto di sparo
            Canvas.SetTop(shootPoint, spawnPoint.Y); // setto la y del punto di sparo
            Panel.SetZIndex(shootPoint, 1); // setto il layer del punto di sparo
            canvas.Children.Add(shootPoint); // aggiungo il punto di sparo al canvas
        }
        public void UpdateCannonRotation(System.Windows.Point mousePos, Canvas canvas) // metodo utilizzato per l'aggiornamento della rotazione del cannone
        {
            // The mouse height is mapped linearly onto the angle: the top gives 0°, the middle
            // 90°, and the bottom 180°.
            Angle = mousePos.Y * 180 / canvas.Height; // ottengo l'angolo in base alla posizione del mouse nel canvas
            // Rotation is about the bottom centre, so the cannon pivots on its base.
            RotateTransform rotation = new RotateTransform(Angle, Width / 2, Height); // creo una trasformazione di rotazione
            UIObject.RenderTransform = rotation; // applico la rotazione all'oggetto
            shootPoint.RenderTransform = rotation; // applico la rotazione al punto di sparo
            double angle = Angle * Math.PI / 180; // converto l'angolo in radianti
            Matrix m = rotation.Value; // ottengo la matrice del cannone
            // setto la posizione dello spawn point
            spawnPoint.X = Position.X + ((Width / 2) - 10) + Math.Sin(angle) * ((Position.X + Height) - (Position.X + ((Width / 2) - 10)));// tutto il blocco dell'assegnazione serve per ottenere la posizione del punto della rotazione della palla rispetto al punto di partenza della rotazione
            spawnPoint.Y = m.OffsetY+Position.Y;
        }
        public void Fire(System.Windows.Point p, Canvas canvas) // metodo che gestisce lo sparo di palle
        {
            if (usedBalls <= maxBalls) // se non ho raggiunto il massimo delle palle da sparare
            {
                // The ball is built from spawnPoint as it was at the last mouse move. Oggetto
                // copies it, so later aims do not move balls already fired.
                PallaCannone ball = new PallaCannone(spawnPoint, 20, 20, "Ellipse", Brushes.Green, 1); // creo una nuova palla
                palleCannone.Add(ball); // aggiungo la palla alla lista delle palle
                ball.AddObjectToCanvas(canvas); // aggiungo la palla al canvas
                double angle = Angle * Math.PI / 180; // converto l'angolo in radiani
                double valX = Math.Sin(angle) * Force; // calcolo il valore della forza sull'asse x
                // Y grows downward on a canvas, so the vertical part is negated: at 0° the ball
                // goes straight up with force 10.
                double valY = -(Math.Cos(angle) * Force); // calcolo il valore della forza sull'asse y
                _2DVect force = new _2DVect(valX, valY); // assegno i valori calcolati ad 1 vettore
                ball.ApplyForce(force); // applico la forza alla palla
                usedBalls++; // incremento il numero delle palle sparate
            }
        }
        public void UpdateBalls(Canvas canvas) // metodo per l'aggiornamento delle palle
        {
            for (int i = 0; i < palleCannone.Count; i++) // ciclo tutta la lista di palle
            {
                // Gravity is added every tick as a force scaled by mass, at 0.07 per unit of mass.
                _2DVect gravity = new _2DVect(0, palleCannone[i].Mass * 0.07); // calcolo la forza di gravità della palla
                palleCannone[i].ApplyForce(gravity); // applico la gravità al palla     
                bool res = palleCannone[i].UpdatePosition(); // controllo se la palla deve esistere ancora
                if (!res) // se la palla va eliminata
                {
                    canvas.Children.Remove(palleCannone[i].UIObject); // la elimino dal canvas
                    // Removing at index i moves the next ball into slot i, so i steps back and
                    // that ball is still updated this tick.
                    palleCannone.Remove(palleCannone[i]); // e dalla lista
                    i--; // la palla successiva prende il posto di quella rimossa
                }
            }
        }
    }
}
