/*
 * Checks that the order List.Sort gets from Utente compares times as durations.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Angry_B_1_0.Tests
{
    public class UtenteTests
    {
        [Fact]
        public void Sort_OrdinaITempiDalPiuVeloce()
        {
            // come Classifica.UserControl_Loaded, che ordina la graduatoria con Sort
            List<Utente> graduatoria = new List<Utente>
            {
                new Utente("Anna", "10:00", "LIV_1"),
                new Utente("Bruno", "9:59", "LIV_1"),
                new Utente("Carla", "1:05", "LIV_1"),
            };

            graduatoria.Sort();

            // As plain text, 9:59 would sort after 10:00.
            Assert.Equal(new[] { "1:05", "9:59", "10:00" }, graduatoria.Select(u => u.tempo));
        }
    }
}
