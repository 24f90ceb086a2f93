using System;
using System.Xml.Linq;
using Model;
using Xunit;
using static Common.Utahsystem;

namespace Tests.Model
{
    public class ScheduledEventTests
    {
        [Fact]
        public void AnEventElementThatLacksAnAttributeIsRefusedNotHalfRead()
        {
            var element = new XElement("ScheduledEvent",
                new XAttribute("Name", "Morning"),
                new XAttribute("ID", 3),
                new XAttribute("StartDateTime", new DateTime(2024, 5, 6, 8, 0, 0)),
                new XAttribute("HasExpirationTime", false),
                new XAttribute("ScheduledEventType", (int)EScheduledEventType.Weekly));

            Assert.Throws<ArgumentNullException>(() => new ScheduledEvent(element));
        }
    }
}
