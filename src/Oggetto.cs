using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;

namespace Angry_B_1_0
{
    class Oggetto
    { // classe utilizzata per creare un oggetto nel canvas del gioco
        protected _2DVect position { get; set; } // proprietà con le coordinate x e y dell'oggetto
        protected int width { get; set; } // proprietà con la larghezza dell'oggetto
        protected int height { get; set; } // proprietà con l'altezza dell'oggetto
        private Shape uiObject { get; set; } // proprietà con lo UI object dell'oggetto
        public _2DVect Position { get { return position; } set { position = value; } } // proprietà della posizione dell'oggetto
        public int Width { get { return width; } set { width = value; } } // proprietà della larghezza dell'oggetto
        public int Height { get { return height; } set { height = value; } } // proprietà dell'altezza dell'oggetto
        public Shape UIObject { get { return uiObject; } set { uiObject = value; } } // proprietà dello UI object dell'oggetto
        /// <summary>
        /// The position is copied, so later moves of the caller's vector do not move this object.
        /// </summary>
        public Oggetto(_2DVect pos, int w, int h, string shapeType, Brush color) // costruttore della classe
        {
            Position = pos.Copy(); // inizializzo la variabile
            Width = w;  // inizializzo la variabile
            Height = h; // inizializzo la variabile
            // Only "Rectangle" and "Ellipse" are recognised; any other string leaves UIObject null
            // and the next line throws.
            if (shapeType == "Rectangle") // se il tipo di oggetto è un rettangolo
            {
                UIObject = new Rectangle(); // l'oggetto di UI è un rettangolo
            }
            if (shapeType == "Ellipse") // se il tipo di oggetto è un'ellisse
            {
                UIObject = new Ellipse(); // l'oggetto di UI è un'ellisse
            }
            // imposto il resto delle caratteristiche e proprietà dell'oggetto
            UIObject.Width = Width; 
            UIObject.Height = Height;
            UIObject.Fill = color;
            // The canvas placement is set only here, so later changes to Position do not move the
            // shape by themselves.
            Canvas.SetLeft(UIObject, Position.X);
            Canvas.SetTop(UIObject, Position.Y);
        }
        public void AddObjectToCanvas(Canvas canvas) // metodo per aggiungere l'oggetto al canvas
        {
            canvas.Children.Add(UIObject);
        }
    }
}
