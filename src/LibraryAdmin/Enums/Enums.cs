/*
 * Shared enums for configuration value kinds, printer behaviour and device kinds. PrinterMode
 * members carry Description attributes, which GetDescription returns as display text. DeviceType
 * uses explicit codes, and AdminServer's 99 is set apart from the consecutive device codes.
 */
using System;
using System.ComponentModel;

namespace LibraryAdmin.Enums
{
    public enum ConfigValueType
    {
        Numeric = 0,
        Text = 1,
        Color = 2,
        Bool = 3,
        Enum = 4,
    }
    public enum PrinterMode
    {
        [Description("Не печатать")]
        None,
        [Description("Печатать всегда")]
        Yes,
        [Description("По выбору пользователя")]
        OnUserChoise
    }
    public enum DeviceType
    {
        Unknown = 0,          // undefined devices
        Gates = 1,            // Library gates
        SelfStation = 2,      // Self-check stations
        SmartShelf = 3,       // RFID-smart shelfs
        SelfReturnStation = 4,// Book self-return stations
        AdminServer = 99
    }
}
