/*
 * Fills an SAP UI DataTable from a list of objects by reflection, taking each column's value from
 * the record's public property with the same name. LimparEPreencherDataTableCom clears the rows,
 * adds one row per record and calls PreecherDataTable for each row, reusing one column-name map
 * built by ObterColumnsByName. ObterValorDaPropriedadeParaDataTable turns property values into
 * table text: bools become Y/N, decimals two-decimal strings and null strings empty.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbouiCOM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosSap
{
    public static class ExtencoesParaDataTable
    {
        public static DataTable LimparEPreencherDataTableCom<T>(this DataTable dataTable, List<T> registros, Dictionary<string, int> columnsByName = null)
        {
            dataTable.Rows.Clear();
            // Adds all rows in one call so that row i lines up with registros[i]; an empty list
            // leaves the table with no rows.
            dataTable.Rows.Add(registros.Count);
            // The map is built once here and passed to every row instead of being read again per
            // record.
            columnsByName = columnsByName ?? dataTable.ObterColumnsByName();

            for (int i = 0; i < registros.Count; i++)
            {
                PreecherDataTable(dataTable, i, registros[i], columnsByName);
            }
            return dataTable;
        }

        public static void PreecherDataTable<T>(DataTable dataTable, int rowIndex, T registro, Dictionary<string, int> columnsByName = null)
        {
            columnsByName = columnsByName ?? dataTable.ObterColumnsByName();
            foreach (var item in columnsByName)
            {
                try
                {
                    dataTable.SetValue(item.Key, rowIndex, registro.ObterValorDaPropriedadeParaDataTable(item.Key));
                }
                catch (Exception ex)
                {
                    // Rethrows with the column name, so a failure such as a missing matching
                    // property names the offending column.
                    throw new Exception($"Campos [{item.Key}] => {ex.Message}", ex);
                }
            }
        }

        public static object ObterValorDaPropriedadeParaDataTable(this object instance, string name)
        {
            var type = instance.GetType().GetProperties().FirstOrDefault(c => c.Name == name);
            var value = instance.ObterValorDaPropriedade(name);
            if (value is bool)
                return ((YesOrNoSbo)value.To<bool>()).ToString();

            if (type != null && type.PropertyType == typeof(DateTime?))
                return value ?? string.Empty;

            if (type != null && type.PropertyType == typeof(decimal))
                return value.To<decimal>().ToString("N2");

            if (type != null && type.PropertyType == typeof(string))
                value = value ?? string.Empty;

            if (type != null && type.PropertyType == typeof(long))
                value = value.ToString() ?? string.Empty;

            return value;
        }

        public static Object ObterValorDaPropriedade(this object instance, string name)
        {
            return instance.GetType().InvokeMember(name, BindingFlags.GetProperty, null, instance, new object[] { });
        }

        public static Dictionary<string, int> ObterColumnsByName(this DataTable dataTable)
        {
            var columnsByName = new Dictionary<string, int>();
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                columnsByName.Add(dataTable.Columns.Item(i).Name, i);
            }

            return columnsByName;
        }

    }
}
