namespace Angry_B_1_0
{
    /// <summary>
    /// Static helpers return a new vector; instance methods of the same name change this vector in
    /// place.
    /// </summary>
    class _2DVect
    { // classe utilizzata per contenere due valori che rappresentano ufficialmente un vettore e le relative operazioni matematiche che si possono svolgere con esso
        private double x { get; set; } // variabile con il valore x
        private double y { get; set; } // variabile con il valore y
        public double X { get { return x; } set { x = value; } } // proprietà della variabile x
        public double Y { get { return y; } set { y = value; } } // proprietà della variabile y
        public _2DVect() { } // costruttore di default
        public _2DVect(double x, double y) // costruttore personalizzato
        {
            X = x; // inizializzo la proprietà
            Y = y; // inizializzo la proprietà
        }
        /// <summary>
        /// The scalar is added to both components: (3, 4) plus 2 gives (5, 6).
        /// </summary>
        public static _2DVect Add(_2DVect vect, double val) // metodo utilizzato per aggiungere un valore a quelli nell'oggetto
        {
            return new _2DVect(vect.x + val, vect.y + val); // restituisce un nuovo oggetto _2DVect
        }
        public static _2DVect Sub(_2DVect vect, double val) // metodo utilizzato per sottrarre un valore a quelli nell'oggetto
        {
            return new _2DVect(vect.x - val, vect.y - val); // restituisce un nuovo oggetto _2DVect
        }
        public static _2DVect Mult(_2DVect vect, double val) // metodo utilizzato per moltiplicare un valore a quelli nell'oggetto
        {
            return new _2DVect(vect.x * val, vect.y * val); // restituisce un nuovo oggetto _2DVect
        }
        /// <summary>
        /// Division by zero gives infinity or NaN instead of throwing, since the components are
        /// doubles.
        /// </summary>
        public static _2DVect Div(_2DVect vect, double val) // metodo utilizzato per dividere un valore a quelli nell'oggetto
        {
            return new _2DVect(vect.x / val, vect.y / val); // restituisce un nuovo oggetto _2DVect
        }
        // Altri metodi
        public _2DVect Copy() { return new _2DVect(x, y); } // metodo per copiare l'oggetto
        public void Add(_2DVect vect) { x += vect.x; y += vect.y; } // aggiunta vettore
        public void Sub(_2DVect vect) { x -= vect.x; y -= vect.y; } // sottrazione vettore
        /// <summary>
        /// Multiplication is component by component, not a dot product: (2, 3) times (4, 5) gives
        /// (8, 15).
        /// </summary>
        public void Mult(_2DVect vect) { x *= vect.x; y *= vect.y; } // moltiplicazione vettore
        public void Div(_2DVect vect) { x /= vect.x; y /= vect.y; } // divisione vettore
    }
}
