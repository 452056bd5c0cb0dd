using System.Linq;
using SyveTor.Backend;
using SyveTor.Core;
using SyveTor.Partner;
using SyveTor.Tests.Support;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// The start of the app as the core runs it: the backend module registers with the server,
    /// loads the partner info and syncs, then asks its frontend for the main screen.
    /// </summary>
    [Collection("Engine")]
    public class StartFlowTests
    {
        [Fact]
        public void StartRegistersSyncsAndLoadsPartnerInfo()
        {
            using (var app = new TestApp())
            {
                BackendModule.Instance.StartApplication().GetAwaiter().GetResult();

                Assert.True(Engine.Instance.IsRegistered());
                Assert.True(Engine.Instance.Credentials.PublicId > 0);
                Assert.True(Engine.Instance.IsAppHasSuccessfullyDownloadNecessaryContent);
                Assert.Equal("Demo Diner", PartnerModule.Instance.Model.ApplicationName);
                Assert.Contains(nameof(IBackendFrontend.ShowMainScreen), RecordingFrontend.Calls);
            }
        }

        [Fact]
        public void RejectedRegistrationLeavesTheAppUnregistered()
        {
            using (var app = new TestApp(partnerId: 1))
            {
                BackendModule.Instance.StartApplication().GetAwaiter().GetResult();

                Assert.False(Engine.Instance.IsRegistered());
                Assert.DoesNotContain(nameof(IBackendFrontend.ShowMainScreen), RecordingFrontend.Calls);
            }
        }
    }
}
