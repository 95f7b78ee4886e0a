using System.Collections.Generic;

namespace Angry_B_1_0
{
    public static class GestioneFile
    { // classe utilizzata per la gestione del file xml dei tempi
        /// <summary>
        /// The whole file is read, one entry is added, and everything is rewritten. File.Create
        /// truncates any file already there.
        /// </summary>
        public static void AggiungiUtente(Utente u) // metodo utilizzato per salvare i tempi
        {
            List<Utente> utenti = new List<Utente>(); // creo una lista di utenti
            // A serializer for List<Utente> is used for both reading and writing, so the file's
            // root holds the list.
            System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(utenti.GetType()); // creo l'oggetto che si occuperà dell'inserimento dei dati nel file xml
            if (System.IO.File.Exists("utenti.xml")) // se il file esiste
            {
                utenti = OttieniUtenti();//chiamo il metodo di ottenimento degli utenti presenti nel file
            }
            utenti.Add(u); // aggiungo alla lista il nuovo utente
            System.IO.FileStream file = System.IO.File.Create("utenti.xml"); // creo il file
            writer.Serialize(file, utenti); // e serializzo i dati
            file.Close(); // chiudo il file
        }
        public static List<Utente> OttieniUtenti() // metodo utilizzato per ottenere gli utenti dal file
        {
            List<Utente> utenti = new List<Utente>(); // creo una lista di utenti
            System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(utenti.GetType()); // creo l'oggetto per la deserializzazione
            if (!System.IO.File.Exists("utenti.xml")) // se non è ancora stato salvato nessun tempo
                return utenti; // restituisco la lista vuota
            System.IO.StreamReader file = new System.IO.StreamReader("utenti.xml"); // apro il file in lettura
            // DTDs are refused and no resolver is set, so the file cannot pull in external
            // entities.
            System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(file, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }); // lettore xml che non risolve entità esterne
            utenti = (List<Utente>)reader.Deserialize(xmlReader); // inserisco il contenuto del file all'interno della lista
            xmlReader.Close(); // chiudo il lettore xml
            file.Close();// chiudo il file
            return utenti; // restituisco la lista
        }
    }
}
