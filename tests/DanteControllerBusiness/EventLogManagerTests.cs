using System;
using System.Collections.Generic;
using System.IO;
using DanteController.Business.Event;
using DanteController.Configuration;
using DanteController.Model.EventLog;
using Xunit;

namespace Tests.DanteControllerBusiness
{
    public class EventLogManagerTests
    {
        private static long UnixMilliseconds(DateTime utc)
        {
            return (long)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        [Fact]
        public void AddedEventsAreAnnouncedAndSavedToAFile()
        {
            var ev = new Event { DeviceName = "Stage", Description = "Audio muted", Type = EventType.WARNING };
            Event announced = null;
            EventHandler<Event> onAdded = (s, e) => announced = e;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            EventLogManager.EventAdded += onAdded;
            try
            {
                EventLogManager.AddEvent(ev);
                EventLogManager.SaveLogFile(file);
            }
            finally
            {
                EventLogManager.EventAdded -= onAdded;
            }

            Assert.Same(ev, announced);
            Assert.Contains(ev, EventLogManager.GetEventLogs());
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal("Dante Controller Event Log version 1.0.0", lines[0]);
            Assert.Contains(ev.Timestamp + "\tWARNING\t\"Stage\"\t\"Audio muted\"", lines);
        }

        [Fact]
        public void ClearingTheClockStatusEntriesKeepsTheOthers()
        {
            var clock = new Event { DeviceName = "Stage", Description = "Audio unmuted", IsClockStatusEvent = true };
            var locked = new Event { DeviceName = "Stage", Description = "Device locked", Type = EventType.DEVICE_STATE };
            EventLogManager.AddEvent(clock);
            EventLogManager.AddEvent(locked);

            EventLogManager.ClearClockStatusLogEntry();
            Assert.DoesNotContain(clock, EventLogManager.GetEventLogs());
            Assert.Contains(locked, EventLogManager.GetEventLogs());

            EventLogManager.ClearLogEntry();
            Assert.DoesNotContain(locked, EventLogManager.GetEventLogs());
        }

        [Fact]
        public void LogsOlderThanSevenDaysAreDeleted()
        {
            Directory.CreateDirectory(Constant.DanteEventLogFolder);
            long old = UnixMilliseconds(DateTime.UtcNow.AddDays(-8));
            long recent = UnixMilliseconds(DateTime.UtcNow.AddDays(-6));
            var names = new[] { "DanteController-" + old + ".log", "DanteController-internal-" + old + ".log", "DanteController-" + recent + ".log", "Notes-" + old + ".log" };
            var files = new List<string>();
            foreach (var name in names)
            {
                files.Add(Path.Combine(Constant.DanteEventLogFolder, name));
                File.WriteAllText(files[files.Count - 1], Constant.LogFileHeader);
            }
            try
            {
                HashSet<string> toDelete = EventLogManager.GetLogFilesToBeDelete();
                Assert.Contains(files[0], toDelete);
                Assert.Contains(files[1], toDelete);
                Assert.DoesNotContain(files[2], toDelete);
                Assert.DoesNotContain(files[3], toDelete);

                EventLogManager.DeleteOldLog(toDelete);
                Assert.False(File.Exists(files[0]));
                Assert.False(File.Exists(files[1]));
                Assert.True(File.Exists(files[2]));
            }
            finally
            {
                files.ForEach(File.Delete);
            }
        }
    }
}
