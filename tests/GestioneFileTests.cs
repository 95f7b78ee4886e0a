/*
 * Tests for GestioneFile, which reads and writes utenti.xml in the working directory. Each test
 * therefore runs inside its own fresh temporary directory: the constructor makes it the working
 * directory, and Dispose switches back before deleting it with everything inside.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Xunit;

namespace Angry_B_1_0.Tests
{
    // GestioneFile legge e scrive utenti.xml nella cartella di lavoro, quindi ogni test ne usa una temporanea
    public class GestioneFileTests : IDisposable
    {
        /// <summary>
        /// This is captured when the fields are set, before the constructor changes directory, so
        /// it still points at the directory that holds the distributed utenti.xml.
        /// </summary>
        private readonly string vecchiaCartella = Directory.GetCurrentDirectory();
        private readonly string cartella = Directory.CreateTempSubdirectory().FullName;

        public GestioneFileTests()
        {
            Directory.SetCurrentDirectory(cartella);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(vecchiaCartella);
            // The previous directory must be restored first, so the temporary one is no longer in
            // use when it is deleted.
            Directory.Delete(cartella, true);
        }

        [Fact]
        public void AggiungiUtente_SalvaTuttiITempi()
        {
            GestioneFile.AggiungiUtente(new Utente("Anna", "1:05", "LIV_1"));
            GestioneFile.AggiungiUtente(new Utente("Bruno", "10:00", "LIV_3"));

            List<Utente> utenti = GestioneFile.OttieniUtenti();

            Assert.Equal(2, utenti.Count);
            // Entries come back in the order they were added.
            Assert.Equal(("Anna", "1:05", "LIV_1"), (utenti[0].nome, utenti[0].tempo, utenti[0].liv));
            Assert.Equal(("Bruno", "10:00", "LIV_3"), (utenti[1].nome, utenti[1].tempo, utenti[1].liv));
        }

        [Fact]
        public void OttieniUtenti_SenzaFileOFileDistribuito_ListaVuota()
        {
            Assert.Empty(GestioneFile.OttieniUtenti()); // come Classifica prima del primo salvataggio

            // A file with this name must exist in the original working directory, and it must hold
            // no users.
            File.Copy(Path.Combine(vecchiaCartella, "utenti.xml"), "utenti.xml");

            Assert.Empty(GestioneFile.OttieniUtenti());
        }

        [Fact]
        public void OttieniUtenti_RifiutaDoctype()
        {
            // The DTD declares an entity that would put Anna into the name if it were expanded.
            File.WriteAllText("utenti.xml", "<?xml version=\"1.0\"?>\n<!DOCTYPE ArrayOfUtente [<!ENTITY n \"Anna\">]>\n<ArrayOfUtente><Utente><nome>&n;</nome></Utente></ArrayOfUtente>");

            InvalidOperationException e = Assert.Throws<InvalidOperationException>(() => GestioneFile.OttieniUtenti());
            // The parser's error is expected as the inner exception.
            Assert.IsType<XmlException>(e.InnerException);
        }
    }
}
