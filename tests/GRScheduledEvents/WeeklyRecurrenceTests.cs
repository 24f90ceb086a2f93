using System;
using System.Collections.Generic;
using GRScheduledEvents.ViewModel;
using Model;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.GRScheduledEvents
{
    public class WeeklyRecurrenceTests
    {
        [Fact]
        public void AnEditedWeeklyTimerOpensWithItsRecurrence()
        {
            var kernel = new Kernel();
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            var start = new DateTime(2030, 5, 15, 7, 30, 0);
            uint id = room.AddScheduledEvent(new ScheduledEvent("Timer", "", start, start.AddDays(7), true, EScheduledEventType.Weekly, 2,
                new List<bool> { false, true, false, false, false, false, false }, EMonthlyRecurrenceType.First));

            // The combo's second entry, every 2 weeks, which OK saves back as 2.
            Assert.Equal(1, new AddEditScheduledEventVM(kernel, room, id, "").WeeklyRecurrenceIndex);
        }
    }
}
