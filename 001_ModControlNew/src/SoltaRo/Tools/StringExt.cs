/*
 * Cuts a string to at most maxLength characters; null or empty input is returned unchanged.
 */
namespace SoltaRo.Tools
{
  public static class StringExt
  {
    public static string Truncate(this string value, int maxLength)
    {
      if (string.IsNullOrEmpty(value)) return value;

      if (value.Length > maxLength)
        return value.Substring(0, maxLength);
      else
        return value;
    }
  }
}
