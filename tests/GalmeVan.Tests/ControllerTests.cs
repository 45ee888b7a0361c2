using GalmeVan.DataController;
using Xunit;

namespace GalmeVan.Tests
{
    public class ControllerTests
    {
        [Fact]
        public void CallbackController_Started_IsStarted()
        {
            // Under Mono the duplex channel fails inside CDuplexController.Subscribe (reported as
            // a message); the controller still counts as started.
            CCallbackController cController = new CCallbackController();
            cController.StartController(0);
            Assert.True(cController.IsStarted);
        }
    }
}
