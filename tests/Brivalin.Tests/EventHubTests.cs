/*
 * Exercises EventHub, where GetEvent<T> hands out the event for a type and Subscribe, Publish and
 * UnSubscribe act on it. The tests check that handlers stay apart per type, and that Publish copes
 * with a handler that removes itself during the call.
 */
using System.Collections.Generic;
using Brivalin.Common.EventHub;
using Xunit;

namespace Brivalin.Tests
{
    // In-process events between modules.
    public class EventHubTests
    {
        [Fact]
        public void PublishReachesSubscribersOfTheSameEventOnly()
        {
            var locked = new List<bool>();
            var blinked = new List<bool>();
            System.Action<bool> onLocked = locked.Add;
            EventHub.GetEvent<OnLocked>().Subscribe(onLocked);
            EventHub.GetEvent<BlinkLocked>().Subscribe(blinked.Add);

            EventHub.GetEvent<OnLocked>().Publish(true);
            // Publishing again after the handler has been removed must not reach it, so locked
            // holds only the first true.
            EventHub.GetEvent<OnLocked>().UnSubscribe(onLocked);
            EventHub.GetEvent<OnLocked>().Publish(false);

            Assert.Equal(new[] { true }, locked);
            Assert.Empty(blinked);
        }

        [Fact]
        public void ASubscriberThatLeavesWhileCalledDoesNotStopTheOthers()
        {
            var got = new List<string>();
            System.Action<bool> once = null;
            // once unsubscribes from inside its own call, yet always must still run in the same
            // Publish. Handlers are called in the order they subscribed, which gives "once" before
            // "always".
            once = b => { got.Add("once"); EventHub.GetEvent<BlinkLocked>().UnSubscribe(once); };
            System.Action<bool> always = b => got.Add("always");
            EventHub.GetEvent<BlinkLocked>().Subscribe(once);
            EventHub.GetEvent<BlinkLocked>().Subscribe(always);

            EventHub.GetEvent<BlinkLocked>().Publish(true);
            EventHub.GetEvent<BlinkLocked>().UnSubscribe(always);

            Assert.Equal(new[] { "once", "always" }, got);
        }
    }
}
