using System;
using System.Collections.Generic;
using GRScheduledEvents.ViewModel;
using Model;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.GRScheduledEvents
{
    /// <summary>
    /// The dialog's OK names WPF's message box, which Mono lacks, so it is followed through the
    /// code; these run what it rests on: the fields an edited timer opens with and a new one's name
    /// and the names it may not take.
    /// </summary>
    public class AddEditScheduledEventVMTests
    {
        private readonly Kernel _kernel = new Kernel();
        private readonly PhysicalRoom _room;

        public AddEditScheduledEventVMTests()
        {
            _kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            _room = _kernel.AddPhysicalRoom("Room");
        }

        private uint AddTimer(EScheduledEventType type, DateTime start, List<bool> days, EMonthlyRecurrenceType monthly)
        {
            return _room.AddScheduledEvent(new ScheduledEvent("Timer", "", start, start.AddDays(7), true, type, 2, days, monthly));
        }

        [Fact]
        public void AnEditedTimerOpensWithItsKindDaysAndMonthlyRecurrence()
        {
            var start = new DateTime(2030, 5, 15, 7, 30, 0);
            var weekly = new AddEditScheduledEventVM(_kernel, _room,
                AddTimer(EScheduledEventType.Weekly, start, new List<bool> { false, true, false, false, false, true, false }, EMonthlyRecurrenceType.First), "");
            Assert.Equal("Timer", weekly.EventName);
            Assert.True(weekly.WeeklyChecked);
            Assert.False(weekly.OneTimeChecked);
            Assert.True(weekly.WeeklyMondayChecked && weekly.WeeklyFridayChecked && !weekly.WeeklySundayChecked);
            Assert.True(weekly.ExpireChecked);
            Assert.Equal(start.AddDays(7), weekly.EndDate);

            var byWeekday = new AddEditScheduledEventVM(_kernel, _room,
                AddTimer(EScheduledEventType.Monthly, start, new List<bool> { false, false, false, true, false, false, false }, EMonthlyRecurrenceType.Last), "");
            Assert.True(byWeekday.MonthlyChecked);
            Assert.Equal(4, byWeekday.SelectedMonthlyFrequency);
            Assert.Equal(3, byWeekday.SelectedMonthlyDayIndex);
            Assert.True(byWeekday.AllowStartDate);

            var byDate = new AddEditScheduledEventVM(_kernel, _room,
                AddTimer(EScheduledEventType.Monthly, start, new List<bool> { true, false, false, false, false, false, false }, EMonthlyRecurrenceType.Specific), "");
            Assert.True(byDate.MonthlyByDateRB);
            Assert.Equal(14, byDate.SelectedMonthlyDate);
            Assert.False(byDate.AllowStartDate);
        }

        [Fact]
        public void ANewTimerTakesTheGivenNameAndMayNotTakeAnotherObjectsName()
        {
            var vm = new AddEditScheduledEventVM(_kernel, _room, 0, "Timer3");

            Assert.Equal("Timer3", vm.EventName);
            Assert.True(vm.OneTimeChecked);
            Assert.Equal(DateTime.Today, vm.StartDate);
            Assert.Contains("Main", vm.CompareNameList);
            Assert.Contains("Room", vm.CompareNameList);
        }
    }
}
