/*
 * Names the two transliteration standards a caller can pick: Gost or ISO.
 */
namespace Transliteration
{
    public enum TransliterationType
    {
        Gost,
        ISO
    }
}
