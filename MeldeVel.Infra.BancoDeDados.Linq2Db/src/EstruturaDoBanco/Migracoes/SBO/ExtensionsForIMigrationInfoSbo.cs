/*
 * Extension helpers for the SAP Business One DI API used by the SBO migrations: error reporting
 * from ICompany, reading and writing "U_" prefixed user fields, and running raw SQL through a
 * Recordset. Each query helper gets a fresh Recordset from the company, runs DoQuery, reads the
 * result and releases the COM object in a finally block through ReleaseCom, so the Recordset never
 * escapes the call. UserFieldRepository builds its existence and id lookups on SqlExecuteScalar
 * and reports DI API failures with ThrowExceptionForLastError.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

public static class ExtensionsForIMigrationInfoSbo
{
    /// <summary>
    /// Returns false only for the adapter that wraps migrations without a version attribute (its
    /// Version is fixed at -1); every other implementation, and a null reference, yields true.
    /// </summary>
    public static bool IsAttributed(this IMigrationInfoSbo migrationInfo)
    {
        return !(migrationInfo is NonAttributedMigrationToMigrationInfoAdapterSbo);
    }

    /// <summary>
    /// Always throws. The message gets the company's last error code and description appended, so
    /// it belongs right after the DI API call that returned a nonzero result, before another call
    /// can replace them.
    /// </summary>
    public static void ThrowExceptionForLastError(this ICompany company, string message)
    {
        string msg = "{0}:\n Código do Erro [{1}] - [{2}]".Fmt(message, company.GetLastErrorCode(),
            company.GetLastErrorDescription());

        throw new Exception(msg);
    }

    /// <summary>
    /// Names without the "U_" prefix get it added, so "Status" and "U_Status" address the same
    /// field. Any failure, including an unknown field name, is rethrown with the field name and
    /// value in the message and the original as the inner exception.
    /// </summary>
    public static void SetUserField(this UserFields userFields, string fieldName, object valiue)
    {
        try
        {
            if (!fieldName.StartsWith("U_"))
                fieldName = "U_{0}".Fmt(fieldName);

            // A null value is never written, so this cannot clear a field. A value equal to the
            // current one by object.Equals is skipped, while a boxed value of another type (int 5
            // against double 5.0) is not equal and gets written.
            if (valiue != null && !Equals(userFields.Fields.Item(fieldName).Value, valiue))
                userFields.Fields.Item(fieldName).Value = valiue;
        }
        catch (Exception ex)
        {
            string message = "Erro ao atribuir campo de usuário [{0}] o valor [{1}] - Exception [{2}]"
                .Fmt(fieldName, valiue, ex.Message);

            throw new Exception(message, ex);
        }
    }

    /// <summary>
    /// Uses the same "U_" prefixing as SetUserField, so it reads user fields only: a system column
    /// such as "DocEntry" would be looked up as "U_DocEntry". Conversion to T is left to
    /// To&lt;T&gt;.
    /// </summary>
    public static T GetValue<T>(this Recordset recorset, string fieldName)
    {
        try
        {
            if (!fieldName.StartsWith("U_"))
                fieldName = "U_{0}".Fmt(fieldName);

            return recorset.Fields.Item(fieldName).Value.To<T>();
        }
        catch (Exception ex)
        {
            string message = "Erro ao pegar o valor do campo de usuário [{0}] - Exception [{1}]"
                .Fmt(fieldName, ex.Message);

            throw new Exception(message, ex);
        }
    }

    public static UserTablesMD GetUserTableMd(this ICompany company)
    {
        var table = company.GetBusinessObject(BoObjectTypes.oUserTables) as UserTablesMD;
        return table;
    }

    public static UserFieldsMD GetUserFieldMd(this ICompany company)
    {
        var field = company.GetBusinessObject(BoObjectTypes.oUserFields) as UserFieldsMD;
        return field;
    }

    public static T SqlExecuteScalar<T>(this ICompany sboCompany, string query)
    {
        var recordSet = sboCompany.GetBusinessObject(BoObjectTypes.BoRecordset) as Recordset;
        try
        {
            recordSet.DoQuery(query);

            // An empty result gives default(T), so a missing row reads as 0 for int. Otherwise
            // only the first column of the first row is converted with Convert.ChangeType.
            var data = recordSet.EoF ? default : (T)Convert.ChangeType(recordSet.Fields.Item(0).Value, typeof(T));

            return data;
        }
        finally
        {
            if (recordSet != null)
                recordSet.ReleaseCom();
        }
    }

    /// <summary>
    /// Maps each row to a new T built through its parameterless constructor, matching columns to
    /// public properties by exact, case-sensitive name.
    /// </summary>
    public static List<T> SqlExecute<T>(this ICompany sboCompany, string query) where T : class
    {
        var recordSet = sboCompany.GetBusinessObject(BoObjectTypes.BoRecordset) as Recordset;
        try
        {
            recordSet.DoQuery(query);

            var data = new List<T>();

            while (!recordSet.EoF)
            {
                var instance = Activator.CreateInstance(typeof(T));
                for (var i = 0; i < recordSet.Fields.Count; i++)
                {
                    var field = recordSet.Fields.Item(i);

                    var propertyInfo = instance.GetType().GetProperty(field.Name);
                    var type = propertyInfo?.PropertyType;

                    // Null values and values that are blank after trimming are skipped, leaving
                    // the property at its default. For example, a column holding " " never reaches
                    // ChangeType. Columns with no matching property are skipped as well.
                    if (string.IsNullOrEmpty($"{field.Value}".Trim()))
                    {
                        continue;
                    }

                    if (propertyInfo == null)
                    {
                        continue;
                    }

                    // Convert.ChangeType needs a value it can convert to the property type. A
                    // nullable property type such as int? makes it throw.
                    propertyInfo.SetValue(instance, Convert.ChangeType(field.Value, type), null);
                }

                data.Add((T)instance);
                // Advancing after each add is what lets the loop reach EoF and end.
                recordSet.MoveNext();
            }

            return data;
        }
        finally
        {
            if (recordSet != null)
                recordSet.ReleaseCom();
        }
    }

    /// <summary>
    /// Runs a statement and discards any result it returns.
    /// </summary>
    public static void SqlExecute(this ICompany sboCompany, string query)
    {
        var recordSet = sboCompany.GetBusinessObject(BoObjectTypes.BoRecordset) as Recordset;
        try
        {
            recordSet.DoQuery(query);
        }
        finally
        {
            recordSet.ReleaseCom();
        }
    }

    public static void ReleaseCom(this object comObject)
    {
        // Only COM objects are released; the DI API's stand-in hands out plain objects.
        if (comObject != null && Marshal.IsComObject(comObject))
            Marshal.ReleaseComObject(comObject);
    }
}
