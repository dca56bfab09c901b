/*
 * Checks that SingleInstanceApp objects sharing one id detect each other: a second reports the
 * first as running, and once the first is disposed, a new one does not.
 */
using Xunit;

namespace MineRex.Tests
{
    public class StartTests
    {
        // Program.Main's id: a second start sees the first one until it ends.
        [Fact]
        public void ASecondInstanceIsSeenWhileTheFirstIsAlive()
        {
            const string id = "{Silex - Horaire - CALTANORChantier - 2011}";
            using (SingleInstanceApp first = new SingleInstanceApp(id))
            {
                Assert.False(first.IsRunning());
                using (SingleInstanceApp second = new SingleInstanceApp(id))
                    Assert.True(second.IsRunning());
                // Disposing early releases the id before the third check, so the enclosing using
                // disposes first a second time.
                first.Dispose();
                using (SingleInstanceApp third = new SingleInstanceApp(id))
                    Assert.False(third.IsRunning());
            }
        }
    }
}
