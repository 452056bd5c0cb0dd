using System.Threading;
using SyveTor.Cities;
using SyveTor.Core;
using SyveTor.Core.Sync;
using SyveTor.Loyalty;
using SyveTor.PromoCode;
using SyveTor.Tests.Support;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// Jobs of the core's modules for a registered, synced guest, against the server stand-in.
    /// </summary>
    [Collection("Engine")]
    public class CoreJobsTests
    {
        private static TestApp StartRegistered()
        {
            // LoyaltyModule.SetPointsAmount is [MultiClickProtect]: a points change within 1.5 s of
            // the last one (in any earlier test) is dropped, so each guest starts after that.
            Thread.Sleep(1600);
            var app = new TestApp();
            Assert.True(Engine.Instance.RegisterAsync(null).GetAwaiter().GetResult().Accepted);
            Assert.True(Engine.Instance.SyncAsync(SyncType.Initial).GetAwaiter().GetResult().Ok);
            return app;
        }

        [Fact]
        public void SyncBringsTheGuestsPoints()
        {
            using (StartRegistered())
            {
                Assert.Equal(50, LoyaltyModule.Instance.GetPointsAmount());
            }
        }

        [Fact]
        public void PromoCodeAddsPointsOnceAndAnEmptyCodeIsRefused()
        {
            using (StartRegistered())
            {
                var controller = PromoCodeModule.Instance.Controller;

                Assert.False(controller.OnEnterPromocode("").GetAwaiter().GetResult());
                Assert.Contains(nameof(IPromoCodeFrontend.SetTextFieldError), RecordingFrontend.Calls);

                Thread.Sleep(1600); // the guest types the code; see StartRegistered
                Assert.True(controller.OnEnterPromocode("WELCOME10").GetAwaiter().GetResult());
                Assert.Equal(60, LoyaltyModule.Instance.GetPointsAmount());

                Assert.False(controller.OnEnterPromocode("WELCOME10").GetAwaiter().GetResult());
                Assert.Equal(60, LoyaltyModule.Instance.GetPointsAmount());
            }
        }

        [Fact]
        public void AnUnknownCityIsRefusedAndKeepsTheSelection()
        {
            using (StartRegistered())
            {
                Assert.True(CitiesModule.Instance.ChangeCity(2).GetAwaiter().GetResult());
                Assert.False(CitiesModule.Instance.ChangeCity(999).GetAwaiter().GetResult());

                Assert.Equal(2, CitiesModule.Instance.LastSelectedCityId);
            }
        }
    }
}
