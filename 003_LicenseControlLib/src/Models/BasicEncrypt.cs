/*
 * Converts strings to and from Base64 over ASCII bytes; decoding returns an empty string when the
 * input is not valid Base64.
 */
using System;
using System.Text;
namespace LicenseControlLib.Models
{
  [Serializable]
  public class BasicEncrypt
  {
    public static string DecryptString(string encrString)
    {
      try
      {
        return Encoding.ASCII.GetString(Convert.FromBase64String(encrString));
      }
      catch (FormatException ex)
      {
        return "";
      }
    }

    public static string EncryptString(string strEncrypted) => Convert.ToBase64String(Encoding.ASCII.GetBytes(strEncrypted));
  }
}
