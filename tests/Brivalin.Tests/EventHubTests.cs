using System.Collections.Generic;
using Brivalin.Common.EventHub;
using Xunit;

namespace Brivalin.Tests
{
    // S8: in-process events between modules.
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
            EventHub.GetEvent<OnLocked>().UnSubscribe(onLocked);
            EventHub.GetEvent<OnLocked>().Publish(false);

            Assert.Equal(new[] { true }, locked);
            Assert.Empty(blinked);
        }
    }
}
