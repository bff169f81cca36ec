using System;
using System.Windows.Input;
using ErrorDialogData;
using LeakBuster.Common.Resources;
using Xunit;

namespace LeakBuster.Tests.App
{
    public class ErrorDialogTests
    {
        [Fact]
        public void ErrorViewModelShowsTheErrorAndOkRunsTheCallersActionThenCloses()
        {
            ResourceRegistrator.Initialization();
            var info = new ErrorInfo { Title = "Analysis failed", IsSendLogsButtonVisible = true };
            info.SetException(new InvalidOperationException("boom"));
            var actionRan = false;
            info.SetSendLogsAction(() => actionRan = true);
            var vm = new ErrorDialog.ErrorViewModel();
            var closed = false;
            vm.Closed += (s, e) => closed = true;

            vm.Configure(info);
            ((ICommand)vm.OKCommand).Execute(null);

            Assert.Equal("Analysis failed", vm.Title);
            Assert.Equal(CommonResourceManager.Instance.GetResourceString("Common_Exception_General_Message"), vm.ErrorMessage);
            Assert.Contains("boom", vm.ExceptionMessage);
            Assert.True(vm.IsSendLogsButtonVisible);
            Assert.True(actionRan);
            Assert.True(closed);
        }
    }
}
