using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SolvaNex;
using Xunit;

namespace Tests.SolvaNex
{
    /// <summary>
    /// The program as a user starts it, its window on the X display (Xvfb here), clicked through
    /// its buttons.
    /// </summary>
    [Collection("Locator service port")]
    public class Form1Tests
    {
        private static T OnForm<T>(Form form, Func<T> action)
        {
            return (T)form.Invoke(action);
        }

        private static Form StartProgram(out Thread program)
        {
            program = new Thread(() => typeof(LocatorServiceHandler).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            Form form = null;
            Assert.True(SpinWait.SpinUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "Form1")) != null && form.IsHandleCreated, 10000));
            return form;
        }

        [Fact]
        public void TheButtonsStartAndStopTheServiceAndClearTheLog()
        {
            LocatorServicePort.WaitFree();
            Thread program;
            Form form = StartProgram(out program);
            var start = (Button)form.Controls["startServiceButton"];
            var stop = (Button)form.Controls["stopServiceButton"];
            var clear = (Button)form.Controls["clearListButton"];
            var log = (ListBox)form.Controls["dataListBox"];
            try
            {
                OnForm(form, () => { start.PerformClick(); return 0; });
                Assert.True(LocatorServicePort.Connects());
                // The service's log lines reach the list, newest on top.
                Assert.True(SpinWait.SpinUntil(() => OnForm(form, () => log.Items.Count) > 0, 15000));
                Assert.Contains("StartListening", OnForm(form, () => string.Join("\n", log.Items.Cast<string>())));

                Assert.Equal(0, OnForm(form, () => { clear.PerformClick(); return log.Items.Count; }));

                OnForm(form, () => { stop.PerformClick(); return 0; });
                Assert.False(LocatorServicePort.Connects());
                // Stopped by the user, the service is not started again by its watchdog.
                Thread.Sleep(2500);
                Assert.False(LocatorServicePort.Connects());
            }
            finally
            {
                OnForm(form, () => { form.Close(); return 0; });
                Assert.True(program.Join(10000));
            }
        }

        [Fact]
        public void StopEndsTheServiceAfterStartWasClickedTwice()
        {
            LocatorServicePort.WaitFree();
            Thread program;
            Form form = StartProgram(out program);
            var start = (Button)form.Controls["startServiceButton"];
            var stop = (Button)form.Controls["stopServiceButton"];
            try
            {
                OnForm(form, () => { start.PerformClick(); return 0; });
                Assert.True(LocatorServicePort.Connects());
                OnForm(form, () => { start.PerformClick(); return 0; });
                Assert.True(SpinWait.SpinUntil(LocatorServicePort.Connects, 5000));

                OnForm(form, () => { stop.PerformClick(); return 0; });
                Assert.False(LocatorServicePort.Connects());
            }
            finally
            {
                OnForm(form, () => { form.Close(); return 0; });
                Assert.True(program.Join(10000));
            }
        }
    }
}
