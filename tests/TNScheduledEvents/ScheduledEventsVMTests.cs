using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using Tests.MacroCommandCompiler;
using TNScheduledEvents.ViewModel;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TNScheduledEvents
{
    /// <summary>
    /// The timers list over a room with a microphone group "Mics" (MacroCommandCompiler's MacroRoom). Its add, edit
    /// and delete open WPF's dialog and message box, which Mono lacks, so they are followed through
    /// the code; the list and how it follows the room run here.
    /// </summary>
    public class ScheduledEventsVMTests
    {
        private readonly MacroRoom _room = new MacroRoom();

        private uint AddTimer(string name, EScheduledEventType type, DateTime start, bool hasEnd, EMonthlyRecurrenceType monthly, params int[] days)
        {
            List<bool> weekDays = Enumerable.Range(0, 7).Select(d => days.Contains(d)).ToList();
            return _room.Room.AddScheduledEvent(new ScheduledEvent(name, "", start, start.AddDays(30), hasEnd, type, 1, weekDays, monthly));
        }

        [Fact]
        public void TheListShowsTheRoomsTimersInNaturalOrderWithTheirTexts()
        {
            var start = new DateTime(2030, 5, 15, 7, 30, 0);
            AddTimer("Timer10", EScheduledEventType.Weekly, start, true, EMonthlyRecurrenceType.First, 1, 5);
            uint byWeekday = AddTimer("Timer2", EScheduledEventType.Monthly, start, false, EMonthlyRecurrenceType.Second, 2);
            AddTimer("Timer3", EScheduledEventType.Monthly, start, false, EMonthlyRecurrenceType.Specific, 0);
            AddTimer("Timer1", EScheduledEventType.OneTime, start, false, EMonthlyRecurrenceType.First);
            _room.Room.AddEventAction(EEventType.Timer, byWeekday, "set Mics Gain -10.5");
            _room.Room.AddEventAction(EEventType.Timer, byWeekday, _room.Compile("set Mics Gain -10.5"));

            var items = new ScheduledEventsVM(_room.Kernel, _room.Room.ID).ScheduledEventItems.ToList();

            Assert.Equal(new[] { "Timer1", "Timer2", "Timer3", "Timer10" }, items.Select(i => i.EventName));
            var oneTime = items[0];
            Assert.Equal(new[] { "One time", start.ToShortDateString(), "-", "-", "-", "-", "-" },
                new[] { oneTime.EventType, oneTime.StartDate, oneTime.EndDate, oneTime.Recurrence, oneTime.Weekdays, oneTime.Day, oneTime.CommandLine ?? "-" });
            var monthlyByWeekday = items[1];
            Assert.Equal(new[] { "Monthly", "-", "The Second", "Tuesday", "-" },
                new[] { monthlyByWeekday.EventType, monthlyByWeekday.StartDate, monthlyByWeekday.Recurrence, monthlyByWeekday.Weekdays, monthlyByWeekday.Day });
            Assert.Equal("set Mics Gain -10.5", string.Join(" ", MacroRoom.Words(monthlyByWeekday.CommandLine)));
            var monthlyByDate = items[2];
            Assert.Equal(new[] { "-", "-", "15" }, new[] { monthlyByDate.Recurrence, monthlyByDate.Weekdays, monthlyByDate.Day });
            var weekly = items[3];
            Assert.Equal(new[] { "Weekly", "-", "Monday, Friday", "-", start.AddDays(30).ToShortDateString() },
                new[] { weekly.EventType, weekly.Recurrence, weekly.Weekdays, weekly.Day, weekly.EndDate });
        }

        [Fact]
        public void TheListFollowsTheRoomsTimerChanges()
        {
            var vm = new ScheduledEventsVM(_room.Kernel, _room.Room.ID);
            var raised = new List<string>();
            vm.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            uint id = AddTimer("Timer1", EScheduledEventType.Daily, new DateTime(2030, 5, 15, 7, 30, 0), false, EMonthlyRecurrenceType.First);
            Assert.Equal(new[] { "ScheduledEventItems" }, raised);
            Assert.Equal("Daily", vm.ScheduledEventItems.Single().EventType);

            _room.Room.DeleteScheduledEvent(id);
            Assert.Equal(2, raised.Count);
            Assert.Empty(vm.ScheduledEventItems);
        }
    }
}
