using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Angry_B_1_0
{
    /// <summary>
    /// Holds a level's obstacles and enemies and decides victory or defeat on each update.
    /// </summary>
    class Livello
    { // classe utilizzata per la gestione del livello corrente
        public List<Oggetto> ostacoli; // lista degli ostacoli del livello
        public List<Nemico> nemici; // lista dei nemici del livello
        public Livello()
        {
            // inizializzo le liste
            ostacoli = new List<Oggetto>();
            nemici = new List<Nemico>();
        }
        public void AddObstacle(Oggetto ostacolo) // metodo per aggiungere un ostacolo alla lista
        {
            ostacoli.Add(ostacolo);
        }
        public void AddEnemy(Nemico nemico) // metodo per aggiungere un nemico alla lista
        {
            nemici.Add(nemico);
        }
        /// <summary>
        /// The flag passes through unchanged until it is set to "sconfitta" or "vittoria". The caller
        /// stops calling once it is set, so the message box shows once.
        /// </summary>
        public string UpdateLevel(Cannone cann, string bandiera, Canvas canvas) // metodo che effettua gli aggiornamenti di natura più importante per il livello corrente
        {
            // Collisions are checked before positions are updated, so a ball is tested at the spot
            // where the last tick left it.
            CheckCollisions(cann.palleCannone, canvas); // controllo le collisioni per tutte le palle
            cann.UpdateBalls(canvas); // aggiorno le palle
            // The loss test uses usedBalls > maxBalls, so it triggers only after the 14th ball has
            // been fired and enemies remain.
            if ((cann.usedBalls > cann.maxBalls)&&(nemici.Count > 0)) // se ho lanciato tutte le palle e ci sono nemici rimasti
            {
                MessageBox.Show("Hai perso!"); // mostro che il giocatore ha perso la partita
                bandiera = "sconfitta"; // aggiorno la bandiera
            }
            else
            {
                if (nemici.Count == 0) // se sono stati sconfitti tutti i nemici
                {
                    MessageBox.Show("Vittoria!"); // mostro che il giocatore ha vinto la partita
                    bandiera = "vittoria"; // aggiorno la bandiera
                }
            }
            return bandiera; // restituisco la bandiera
        }
        public void CheckCollisions(List<PallaCannone> palleCannone, Canvas canvas) // metodo che controlla le collisioni delle palle con i bordi, gli ostacoli e i nemici
        {
            for(int i = 0; i < palleCannone.Count; i++) // ciclo tutta la lista delle palle
            {
                double corX = palleCannone[i].Position.X; // ottengo la coordinata x della palla
                double corY = palleCannone[i].Position.Y; // ottengo la coordinata y della palla
                double raggioPalla = palleCannone[i].Width / 2; // ottengo il raggio della palla
                // On walls, the velocity component flips and keeps 80% of its size: a speed of 5
                // becomes -4. The 2-pixel nudge keeps the ball from hitting the same wall again on
                // the next tick.
                if (corX + raggioPalla*2 >= canvas.Width) // se il punto più a destra della palla supera il bordo destro
                {
                    palleCannone[i].Velocity.X *= -0.8; // inverto la velocità del vettore della x
                    palleCannone[i].Position.X -= 2; // sposto leggermente la palla nella direzione opposta a quella precedente, in questo caso sinistra
                }
                if (corX <= 0) // se il punto più a sinistra della palla supera il bordo sinistro
                {
                    palleCannone[i].Velocity.X *= -0.8; // inverto la velocità del vettore della x
                    palleCannone[i].Position.X += 2; // sposto leggermente la palla nella direzione opposta a quella precedente, in questo caso destra
                }
                // The bottom test uses four radii (twice the diameter), so the ball bounces before
                // it visually touches the lower edge.
                if (corY + raggioPalla * 4 >= canvas.Height) // se il punto più basso della palla supera il bordo inferiore
                {
                    palleCannone[i].Velocity.Y *= -0.8; // inverto la velocità del vettore della y
                    palleCannone[i].Position.Y -= 2;// sposto leggermente la palla nella direzione opposta a quella precedente, in questo caso in alto
                }
                // Position.Y is the top of the shape, so subtracting a diameter makes the top wall
                // trigger only when Y is at or below 20 for a 20-pixel ball.
                if (corY - raggioPalla * 2 <= 0) // se il punto più alto della palla supera il bordo superiore
                {
                    palleCannone[i].Velocity.Y *= -0.8; // inverto la velocità del vettore della y
                    palleCannone[i].Position.Y += 2; // sposto leggermente la palla nella direzione opposta a quella precedente, in questo caso in basso
                }
                bool rimossa = false; // indica se la palla è stata rimossa da un ostacolo
                // controllo le collisioni della palla con gli ostacoli
                foreach (Oggetto o in ostacoli)
                {
                    double corX2 = o.Position.X; // ottengo la coordinata x dell'ostacolo
                    double corY2 = o.Position.Y; // ottengo la coordinata y dell'ostacolo
                    double larghezzaOstacolo = o.Width; // ottengo la larghezza dell'ostacolo
                    double altezzaOstacolo = o.Height; // ottengo l'altezza dell'ostacolo
                    // effettuo dei calcoli dove ottengo il punto dell'ostacolo più vicino alla palla
                    double nextX = corX;
                    double nextY = corY;
                    // Each axis clamps the ball coordinate toward the rectangle's span. Inside the
                    // span the offset is zero on that axis.
                    if (corX < corX2)
                        nextX = corX2 - raggioPalla;
                    else
                    {
                        if (corX > corX2 + larghezzaOstacolo)
                            nextX = corX2 + larghezzaOstacolo - raggioPalla;
                    }
                    if (corY < corY2)
                        nextY = corY2 - raggioPalla;
                    else
                    {
                        if (corY > corY2 + altezzaOstacolo)
                            nextY = corY2 + altezzaOstacolo - raggioPalla;
                    }
                    // calcolo della distanza
                    double distX = corX - nextX;
                    double distY = corY - nextY;
                    double distance = Math.Sqrt((distX * distX) + (distY * distY));
                    // A ball that hits an obstacle is removed outright, with no bounce.
                    if (distance < raggioPalla) // se la distanza è inferiore al raggio della palla
                    {
                        canvas.Children.Remove(palleCannone[i].UIObject); // rimuovo la palla dal canvas
                        palleCannone.Remove(palleCannone[i]); // e dalla lista
                        // The obstacle loop ends here, so a ball that touches two obstacles is
                        // removed once; i steps back so the next ball, now at i, is checked too.
                        i--; // la palla successiva prende il posto di quella rimossa
                        rimossa = true; // segno la rimozione
                        break; // esco dal ciclo degli ostacoli
                    } 
                }
                if (rimossa) // una palla rimossa non colpisce più i nemici
                    continue; // passo alla palla successiva
                for (int j = 0; j < nemici.Count; j++) // facendo gli stessi calcoli mi occupo adesso del controllo della collisione della palla con i nemici
                {
                    double corX3 = nemici[j].Position.X; // ottengo la coordinata x del nemico
                    double corY3 = nemici[j].Position.Y; // ottengo la coordinata y del nemico
                    // Half of the enemy's width is used both as its radius and as its extent in
                    // the span tests.
                    double larghezzaNemico = nemici[j].Width / 2; // ottengo il raggio del nemico
                    double nextX = corX;
                    double nextY = corY;
                    double distanceX = corX3;
                    double distanceY = corY3;
                    if (corX < corX3)
                    {
                        distanceX = corX3;
                        nextX = corX - raggioPalla;
                    }
                    else
                    {
                        if (corX > corX3 + larghezzaNemico)
                        {
                            distanceX = corX - raggioPalla;
                            nextX = corX3;
                        }
                    }
                    if (corY < corY3)
                    {
                        distanceY = corY3;
                        nextY = corY - raggioPalla;
                    }
                    else
                    {
                        if (corY > corY3 + larghezzaNemico)
                        {
                            distanceY = corY - raggioPalla;
                            nextY = corY3;
                        }
                    }
                    double distX = distanceX - nextX;
                    double distY = distanceY - nextY;
                    double distance = Math.Sqrt((distX * distX) + (distY * distY));
                    // A hit is counted when the computed distance is below the enemy's half-width
                    // plus the ball's radius.
                    if (distance < larghezzaNemico + raggioPalla)
                    {
                        canvas.Children.Remove(nemici[j].UIObject); // rimuovo il nemico dal canvas
                        // Removing at j shifts later enemies down, so j steps back and the enemy
                        // after the one removed is still tested against this ball.
                        nemici.Remove(nemici[j]);// e dalla lista
                        j--; // il nemico successivo prende il posto di quello rimosso
                    }
                }
            }
        }
        
    }
}
