/*
 * App-flow hooks: showing or refreshing the main screen, proceeding after a sync of a given
 * SyncType, scheduling a postponed sync or an initial action, and clearing the client id from the
 * keychain.
 */
using SyveTor.Core.Model;
using SyveTor.Core.Sync;

namespace SyveTor.Core.Modules
{
    public interface IProceedHandler
    {
        void ShowMainScreen();

        void ProceedApp(SyncType syncType);

        void UpdateMainScreen();

        void UpdateProcessesLastLaunchTime();

        void DeleteClientIdFromKeychain();

        void ScheduleMainScreenInitialAction(InitialActionModel initialActionModel);

        void SchedulePostponedSyncRequestAndProcessErrorsAsync(SyncType syncType);
    }
}
