/*
 * Maps setting key names to the Russian labels shown for them. The keys follow the name patterns
 * UpdateConfigWindow uses to choose an editor: EASIgnore and the Is or Use names as booleans,
 * PrinterMode as an enum, the Color names as colours and the Count names as numbers.
 */
using System.Collections.Generic;

namespace LibraryAdmin
{
    /// <summary>
    /// All content is in the static Values dictionary; an instance carries no data.
    /// </summary>
    public class SettingsDescriptions
    {
        public SettingsDescriptions()
        {

        }

        /// <summary>
        /// Three labels contain an asterisk inside the text.
        /// </summary>
        public static Dictionary<string, string> Values = new Dictionary<string, string>()
        {
            { "EASIgnore", "Игнорировать противокражный признак"},
            { "DateReturnCount", "Выдавать на * дней"},
            { "DateRenewCount", "Продлевать на * дней"},
            { "PrinterMode", "Режим печати чека"},
            { "MaxBooksCount", "Максимальное количество книг в корзине"},
            { "IsSortEnabled", "Сортировать книги"},
            { "LeftBasketPlaces", "Места хранения для сброса в левую корзину"},
            { "RightBasketPlaces", "Места хранения для сброса в правую корзину" },
            {  "CenterBasketPlaces", "Места хранения для сброса в центральную корзину" },
            {  "BtnColor", "Цвет кнопок" },
            {  "BackgroundStartColor", "Цвет фона (начало градиента)" },
            {  "BackgroundEndColor", "Цвет фона (конец градиента)" },
            {  "BtnPressedColor", "Цвет нажатой кнопки" },
            {  "FontColor", "Цвет шрифта" },
            {  "CardReaderMode", "Режим картридера" },
            {  "CardExpired", "Закрывать сессию читателя при бездействии более * сек" },
            {  "UseCardReader", "Использовать картридер" },
            {  "ReadInterval", "Интервал чтения читательских билетов (мс)" },
            {  "RssUrl", "Лента RSS" },
            {  "AllowDomain", "Разрешенный домен ('ignore' если разрешены все)" }
        };
    }
}
