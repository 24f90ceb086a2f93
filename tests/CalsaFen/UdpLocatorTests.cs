using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using CalsaFen;
using Xunit;

namespace Tests.CalsaFen
{
    /// <summary>
    /// The unit is a UdpClient on 127.0.0.1 that the test opens; the locator's LocalUnit setting
    /// points it there instead of at the units' port on every network.
    /// </summary>
    public class UdpLocatorTests
    {
        private static void FindsTheUnitThatAnswersItsQuery(UdpLocatorBase locator, Action startLocating, byte[] query)
        {
            using (var unit = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (locator)
            {
                unit.Client.ReceiveTimeout = 5000;
                var arrivals = new BlockingCollection<Tuple<IPAddress, byte[]>>();
                locator.DeviceArrival += (address, data) => arrivals.Add(Tuple.Create(address, data));
                locator.LocalUnit = (IPEndPoint)unit.Client.LocalEndPoint;
                startLocating();

                var from = new IPEndPoint(IPAddress.Any, 0);
                Assert.Equal(query, unit.Receive(ref from));
                var answer = new byte[] { 0x77, 0, 2, 4, 4 };
                unit.Send(answer, answer.Length, from);

                Tuple<IPAddress, byte[]> arrival;
                Assert.True(arrivals.TryTake(out arrival, 15000));
                Assert.Equal(IPAddress.Loopback, arrival.Item1);
                Assert.Equal(answer, arrival.Item2);
            }
        }

        [Fact]
        public void TheConvergeLocatorFindsAUnit()
        {
            var locator = new UdpConvergeLocator();
            FindsTheUnitThatAnswersItsQuery(locator, locator.StartLocating, new byte[] { 0x77, 0x04 });
        }

        [Fact]
        public void TheInteractLocatorFindsAUnit()
        {
            var locator = new UdpInteractLocator();
            FindsTheUnitThatAnswersItsQuery(locator, locator.StartLocating, Encoding.ASCII.GetBytes("RAVII?\r\n"));
        }
    }
}
