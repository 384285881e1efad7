/*
 * Returns an enum value's first DescriptionAttribute text, or the value's ToString name when that
 * field has no such attribute.
 */
using System;
using System.ComponentModel;
namespace LicenseControlLib.Extensions
{
  public static class EnumExtension
  {
    public static string GetDescription(this Enum value)
    {
      DescriptionAttribute[] description = (DescriptionAttribute[]) value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof (DescriptionAttribute), false);
      return description.Length == 0 ? value.ToString() : description[0].Description;
    }
  }
}
