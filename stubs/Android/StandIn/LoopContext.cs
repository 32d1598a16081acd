// Part of the Android stand-in: the UI thread's SynchronizationContext, as Xamarin.Android gives
// its main thread, so that continuations and awaits scheduled on it run on the UI loop.
using System.Threading;

namespace StandIn
{
    class LoopContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state)
        {
            Loop.Post(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            Loop.Invoke(() => d(state));
        }

        public override SynchronizationContext CreateCopy()
        {
            return new LoopContext();
        }
    }
}
