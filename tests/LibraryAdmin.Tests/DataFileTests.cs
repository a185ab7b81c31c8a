using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using AlvoVex;
using LibraryAdmin.Enums;
using Xunit;

namespace LibraryAdmin.Tests
{
    /// <summary>
    /// The XML data files the screens read, through SerializeDeserialize as the screens call it.
    /// </summary>
    public class DataFileTests
    {
        private static List<T> Load<T>(string file)
        {
            return SerializeDeserialize.DeserializeObjectFromXML<List<T>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file));
        }

        [Fact]
        public void EveryShippedDataFileLoadsAsItsScreenReadsIt()
        {
            var devices = Load<web_DeviceTreeGetResult>("DB/Devices.xml");
            var serials = Load<lib_Serial>("DB/Serials.xml");
            var gates = Load<lib_Gate>("DB/Gates.xml");
            Assert.NotNull(Load<lib_Banner>("Banners.xml"));
            Assert.NotEmpty(Load<web_SelfStationStatGetResult>("SelfStat.xml"));
            Assert.NotEmpty(Load<web_ReturnStationStatGetResult>("ReturnStat.xml"));
            Assert.NotEmpty(Load<web_BooksOnlineGetResult>("BooksOnShelf.xml"));
            Assert.NotEmpty(Load<web_SmartShelfStatGetResult>("ShelfStat.xml"));
            Assert.NotEmpty(Load<web_SmartShelfReturnesGetResult>("ShelfReturnes.xml"));

            // The tree finds a device's serial by Serial, the selected node's by ID; gate -N*1000
            // is gate row N.
            foreach (var device in devices.Where(d => d.Serial != null))
                Assert.Contains(serials, s => s.ID == device.ID && s.Serial == device.Serial);
            foreach (var gate in devices.Where(d => d.ID < 0))
                Assert.Contains(gates, g => g.ID == -gate.ID / 1000);
            Assert.Contains(serials, s => s.ModuleID == (int)DeviceType.Gates);

            // The main window shows a device only the events of its serial.
            var events = Load<web_ComplexEventsGetResult>("DB/Events.xml");
            Assert.NotEmpty(events);
            Assert.All(events, e => Assert.Contains(serials, s => s.ID == e.SerialID));

            // A device's settings screen lists only the rows of its serial.
            var settings = Load<web_ConfigGetResult>("Settings.xml");
            Assert.NotEmpty(settings);
            Assert.All(settings, r => Assert.Contains(serials, s => s.ID == r.SerialID));

            // A gate's statistics keep only its own rows; both shipped gates have some.
            var alarmGates = Load<web_GetAlarmsListResult>("Alarms.xml").Select(a => a.GateID).ToList();
            var statGates = Load<web_GateStatGetResult>("GateStat.xml").Select(r => r.GateID).ToList();
            foreach (var gateIds in new[] { alarmGates, statGates })
            {
                Assert.All(gateIds, id => Assert.Contains(gates, g => g.ID == id));
                Assert.All(gates, g => Assert.Contains((int?)g.ID, gateIds));
            }
        }

        [Fact]
        public void BannerKeepsItsDatesAndImageThroughTheFile()
        {
            var file = Path.GetTempFileName();
            var banner = new lib_Banner { ID = 3, Image = new Binary(new byte[] { 1, 2, 3, 255 }), StartShowDate = new DateTime(2026, 12, 7), EndShowDate = new DateTime(2026, 12, 13) };

            new List<lib_Banner> { banner }.SerializeObjectToXML(file);
            var read = SerializeDeserialize.DeserializeObjectFromXML<List<lib_Banner>>(file).Single();
            File.Delete(file);

            Assert.Equal(3, read.ID);
            Assert.Equal(banner.StartShowDate, read.StartShowDate);
            Assert.Equal(banner.EndShowDate, read.EndShowDate);
            Assert.Equal(new byte[] { 1, 2, 3, 255 }, read.Image.ToArray());
        }
    }
}
