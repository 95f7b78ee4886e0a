using System;

namespace Angry_B_1_0
{
    /// <summary>
    /// Ordering compares the length of the time strings first, then the strings: "9:59" sorts
    /// before "10:00".
    /// </summary>
    public class Utente: IComparable
    { // classe utilizzata per memorizzare le informazioni del nome del giocatore, del livello completato e del relativo tempo
        public string nome { get; set; } // variabile con il nome del giocatore
        public string tempo { get; set; } // variabile con il tempo impiegato
        public string liv { get; set; } // variabile con il livello giocato
        /// <summary>
        /// The lowercase and capitalised properties share one value, so the XML serializer writes
        /// each field twice under two element names.
        /// </summary>
        public string Nome { get { return nome; } set { nome = value; } } // proprietà di nome
        public string Tempo { get { return tempo; } set { tempo = value; } } // proprietà di tempo
        public string Liv { get { return liv; } set { liv = value; } } // proprietà di liv
        public Utente() { } // costruttore di default della classe
        public Utente(string n, string t, string game) // costruttore personalizzato della classe
        {
            nome = n; // inizializzo la variabile
            tempo = t; // inizializzo la variabile
            liv = game; // inizializzo la variabile
        }
        public override string ToString() // ridefinizione del metodo ToString
        {
            return string.Format("\n\nNome : {0}                                                 Tempo : {1}", nome, tempo); // compongo la stringa da restituire del metodo ToString
        }
        /// <summary>
        /// A null argument or one that is not an Utente makes the cast yield null and the next line
        /// throw.
        /// </summary>
        public int CompareTo(object obj) // ridefinizione del metodo CompareTo
        {
            Utente u = obj as Utente; // cast dell'oggetto
            if (tempo.Length != u.tempo.Length) // se le stringhe hanno lunghezze diverse, la più lunga ha più cifre nei minuti
                return tempo.Length.CompareTo(u.tempo.Length); // ottengo il risultato di paragone delle lunghezze
            return tempo.CompareTo(u.tempo); // ottengo il risultato di paragone
        }
    }
}
