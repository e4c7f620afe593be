using System.ComponentModel;

namespace Settings.Enumerators
{
    /// <summary>
    /// UI language; the value indexes LanguageCollection, the description is the culture name.
    /// </summary>
    public enum Language
    {
        [Description("ru-RU")]
        Ru = 0,
        [Description("en-US")]
        En = 1
    }
}
