/*
 * Traces one physics step of a ball by hand to check _2DVect's in-place Add and Mult and its
 * static Div.
 */
using Xunit;

namespace Angry_B_1_0.Tests
{
    public class _2DVectTests
    {
        [Fact]
        public void PassoDellaPalla_ForzaDivisaPerMassaEAccelerazioneAzzerata()
        {
            // gli stessi passi di PallaCannone.ApplyForce e UpdatePosition con massa 2
            _2DVect position = new _2DVect(50, 330);
            _2DVect velocity = new _2DVect(0, 0);
            _2DVect acceleration = new _2DVect(0, 0);

            // A force of (6, -10) divided by a mass of 2 gives an acceleration of (3, -5).
            acceleration.Add(_2DVect.Div(new _2DVect(6, -10), 2)); // ApplyForce
            velocity.Add(acceleration); // UpdatePosition
            position.Add(velocity);
            // Multiplying by zero clears the acceleration, so forces do not carry into the next
            // step.
            acceleration.Mult(new _2DVect(0, 0));

            Assert.Equal((3.0, -5.0), (velocity.X, velocity.Y));
            // (50, 330) plus the velocity (3, -5) gives (53, 325).
            Assert.Equal((53.0, 325.0), (position.X, position.Y));
            Assert.Equal((0.0, 0.0), (acceleration.X, acceleration.Y));
        }
    }
}
