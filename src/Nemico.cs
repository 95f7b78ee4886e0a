using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Angry_B_1_0
{
    // Definizione della classe Nemico, derivata dalla classe Oggetto
    class Nemico : Oggetto
    {
        // Costruttore della classe Nemico, che prende come parametri la posizione, le dimensioni e il colore del nemico
        public Nemico(_2DVect pos, int w, int h, Brush color) : base(pos, w, h, "Ellipse", color)
        {
            // Non ci sono ulteriori inizializzazioni, poiché l'Oggetto base viene inizializzato prima

        }
    }
}
