/*
 * Holds a key string paired with a URL string.
 */
namespace Installer
{
  internal class KeyandUrl
  {
    public KeyandUrl()
    {
    }

    public string Key { set; get; }
    public string Url { set; get; }
  }
}
