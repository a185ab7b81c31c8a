/*
 * Contract for attaching a settings holder, saving it, and reading settings back as XML.
 */
using System.Xml;

namespace Inventory.Settings
{
    public interface ISettingsStorage
    {
        void SetHolder(SettingsHolder settingsholder);
        void Store();
        XmlTextReader Load();
    }
}
