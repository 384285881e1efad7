using System;
using System.Data;

namespace LicenseControlLib.Repositories
{
    public static class DataReaderExtension
    {
        /// <summary>
        /// True when the reader's row has a column of that name, in any letter case.
        /// </summary>
        public static bool HasColumn(this IDataReader reader, string columnName)
        {
            for (var i = 0; i < reader.FieldCount; i++)
            {
                if (string.Equals(reader.GetName(i), columnName, StringComparison.OrdinalIgnoreCase))
                    return true;
            }

            return false;
        }
    }
}
