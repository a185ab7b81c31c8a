/*
 * Pins when the Module and Gate models count as online, and the Russian label GetDescription gives
 * a printer mode.
 */
using System;
using LibraryAdmin.Converters;
using LibraryAdmin.Enums;
using LibraryAdmin.Models;
using Xunit;

namespace LibraryAdmin.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ModuleIsOnlineWhenSeenUnderAMinuteAgo()
        {
            // A Module without ParentId gives null, even when it was just seen.
            Assert.Null(new Module { DateLastOnline = DateTime.Now }.IsOnline);
            Assert.True(new Module { ParentId = 1, DateLastOnline = DateTime.Now.AddSeconds(-45) }.IsOnline);
            // 45 seconds counts as online and 75 does not; with no date at all the result is
            // false.
            Assert.False(new Module { ParentId = 1, DateLastOnline = DateTime.Now.AddSeconds(-75) }.IsOnline);
            Assert.False(new Module { ParentId = 1 }.IsOnline);
        }

        [Fact]
        public void GateIsConnectedWithinTwoMinutes()
        {
            // 119 and 121 seconds sit on either side of the two-minute limit.
            Assert.True(new Gate { DateLastOnline = DateTime.Now.AddSeconds(-119) }.IsConnected);
            Assert.False(new Gate { DateLastOnline = DateTime.Now.AddSeconds(-121) }.IsConnected);
            Assert.False(new Gate().IsConnected);
        }

        [Fact]
        public void PrinterModeShowsItsRussianLabel()
        {
            Assert.Equal("По выбору пользователя", PrinterMode.OnUserChoise.GetDescription());
        }
    }
}
