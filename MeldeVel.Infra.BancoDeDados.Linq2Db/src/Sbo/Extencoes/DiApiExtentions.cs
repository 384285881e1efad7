/*
 * Extension methods over the DI API Company that load business objects, format the last DI error
 * and run SQL through a Recordset. The Get* lookups call GetByKey and throw with the key and
 * CompanyDB when nothing is found. The Recordset helpers obtain a Recordset, run the text and
 * release it in a finally block through ReleaseCom, even when the query throws. SqlExecute
 * rewrites an IDbCommand into sp_executesql text, using ObterValorSql to turn each parameter value
 * into a literal.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes
{
    public static class DiApiExtentions
    {
        /// <summary>
        /// The returned COM object is not released here, so the caller owns it and must release it.
        /// </summary>
        public static BusinessPartners GetSboPartner(this Company company, string cardCode)
        {
            var businessPartners = company.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oBusinessPartners) as BusinessPartners;
            if (((BusinessPartners)businessPartners).GetByKey(cardCode) == false)
                throw new Exception("Não encontrado parceiro [" + cardCode +
                                    "] na base de dados [" + company.CompanyDB + "]");
            return businessPartners;
        }
        /// <summary>
        /// Because of the "as" cast, an object that is not a T comes back as null instead of
        /// throwing.
        /// </summary>
        public static T CreateObject<T>(this ICompany company, SAPbobsCOM.BoObjectTypes objectTypes) where T : class
        {
            var target = company.GetBusinessObject(objectTypes) as T;
            return target;
        }

        public static Items GetSboItem(this Company company, string itemCode)
        {
            var result = company.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oItems) as Items;
            if (((Items)result).GetByKey(itemCode) == false)
                throw new Exception("Não encontrado item [" + itemCode +
                                    "] na base de dados [" + company.CompanyDB + "]");
            return result;
        }

        /// <summary>
        /// With message "Falha" the result is "Falha:\n Código do Erro[code] - [description]". A
        /// null, empty or whitespace message returns the detail part alone.
        /// </summary>
        public static string ObterUltimaMensagem(this ICompany company, string message = null)
        {
            string detalhe = $"Código do Erro[{company.GetLastErrorCode()}] - [{company.GetLastErrorDescription()}]";
            return string.IsNullOrWhiteSpace(message) ? detalhe : message + ":\n " + detalhe;
        }

        public static SAPbobsCOM.AlternateCatNum CreateSboAlternateCatNum(this Company company)
        {
            return company.GetBusinessObject(BoObjectTypes.oAlternateCatNum) as SAPbobsCOM.AlternateCatNum;
        }

        /// <summary>
        /// The sign of objTypeId marks a reserve invoice. For example, -N gives ReserveInvoice tYES
        /// with object type N, and N gives tNO. For drafts the business object is oDrafts, and
        /// DocObjectCode is set to N so the draft carries its real document type. For non-drafts
        /// DocObjectCode is left as it was.
        /// </summary>
        public static SAPbobsCOM.Documents GetSboDoc(this Company sboCompany, int objTypeId, bool isDraft)
        {
            var reserveInvoice = objTypeId < 0;
            var docObjectCode = (BoObjectTypes)Math.Abs(objTypeId);
            var objectCode = isDraft ? BoObjectTypes.oDrafts : docObjectCode;
            var sboDoc = sboCompany.GetBusinessObject(objectCode) as SAPbobsCOM.Documents;
            if (sboDoc != null)
            {
                sboDoc.ReserveInvoice = reserveInvoice ? BoYesNoEnum.tYES : BoYesNoEnum.tNO;
                sboDoc.DocObjectCode = isDraft ? docObjectCode : sboDoc.DocObjectCode;
            }
            return sboDoc;
        }

        /// <summary>
        /// Same setup as the overload above, then loads docEntry and throws with the entry and
        /// database when it is not found.
        /// </summary>
        public static SAPbobsCOM.Documents GetSboDoc(this Company sboCompany, int objTypeId, bool isDraft, int docEntry)
        {
            var document = GetSboDoc(sboCompany, objTypeId, isDraft);
            if (document.GetByKey(docEntry) == false)
                throw new Exception($"Não encontrado o documento [{docEntry}] na base de dados [{sboCompany.CompanyDB}]");

            return document;
        }

        /// <summary>
        /// Runs a statement without reading any rows.
        /// </summary>
        public static void DoQuery(this Company pSboCompany, string pQuery)
        {
            var command = pSboCompany.GetBusinessObject(BoObjectTypes.BoRecordset) as Recordset;
            try
            {
                command.DoQuery((string)pQuery);
            }
            finally
            {
                if (command != null)
                    command.ReleaseCom();
            }
        }

        public static TT SqlExecuteScalar<TT>(this Company sboCompany, string query)
        {
            var command = sboCompany.GetBusinessObject(BoObjectTypes.BoRecordset) as Recordset;

            try
            {
                command.DoQuery(query);

                // EoF directly after DoQuery means no rows, which yields default(TT), for example
                // 0 or null. Otherwise the first field of the first row is converted with To<TT>.
                return command.EoF ? default(TT) : command.Fields.Item(0).Value.To<TT>();
            }
            finally
            {
                if (command != null)
                    command.ReleaseCom();
            }
        }

        public static void SqlExecute(this Company sboCompany, IDbCommand query)
        {
            var companyRecordSet = sboCompany.GetBusinessObject(BoObjectTypes.BoRecordset) as Recordset;

            try
            {
                var parametros = new StringBuilder();
                var valores = new StringBuilder();
                foreach (System.Data.SqlClient.SqlParameter parameter in query.Parameters)
                {
                    // Commas go before every parameter except the first, which keeps declarations
                    // and values aligned by position. sp_executesql binds them in that order.
                    if (parametros.Length > 0)
                    {
                        parametros.Append(",");
                        valores.Append(",");
                    }

                    if (parameter.SqlDbType == SqlDbType.Decimal)
                    {
                        // Every decimal is declared as (19,6), whatever precision the parameter
                        // itself carries.
                        parametros.AppendFormat("@{0} {1} (19,6)", parameter.ParameterName, parameter.SqlDbType);
                    }
                    else if (parameter.SqlDbType == SqlDbType.NVarChar || parameter.SqlDbType == SqlDbType.VarChar)
                    {
                        parametros.AppendFormat("@{0} {1}(max)", parameter.ParameterName, parameter.SqlDbType);
                    }
                    else
                    {
                        parametros.AppendFormat("@{0} {1}", parameter.ParameterName, parameter.SqlDbType);
                    }

                    valores.Append(ObterValorSql(parameter.Value));
                }

                // The recordset takes plain text only, so parameters are inlined as sp_executesql
                // literals. The command text is placed inside N'...' with its single quotes
                // doubled.
                var sql = $"EXEC sp_executesql N'{query.CommandText.Replace("'", "''")}', N'{parametros}' , {valores}";
                companyRecordSet.DoQuery(sql);
            }
            finally
            {
                if (companyRecordSet != null)
                    companyRecordSet.ReleaseCom();
            }
        }

        /// <summary>
        /// Renders a value as a T-SQL literal. Null and DBNull become NULL, and DateTime uses an
        /// invariant ISO-style text in quotes. Bool becomes 1 or 0, and numbers use invariant
        /// culture without quotes, so 12,5m becomes 12.5. Everything else is an N'...' string with
        /// its single quotes doubled.
        /// </summary>
        private static string ObterValorSql(object valor)
        {
            if (valor == null || valor == DBNull.Value)
                return "NULL";

            if (valor is DateTime data)
                return "'" + data.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";

            if (valor is bool logico)
                return logico ? "1" : "0";

            // Guid is excluded even though it is IFormattable, so it falls through and is quoted
            // as a string instead of being emitted bare.
            if (valor is string == false && valor is char == false && valor is Guid == false && valor is IFormattable formatavel)
                return formatavel.ToString(null, CultureInfo.InvariantCulture);

            return "N'" + valor.ToString().Replace("'", "''") + "'";
        }

        /// <summary>
        /// Marshal.ReleaseComObject decrements the runtime wrapper's reference count, so the DI API
        /// object is freed without waiting for garbage collection.
        /// </summary>
        public static void ReleaseCom(this object comObject)
        {
            // Only COM objects are released; the DI API's stand-in hands out plain objects.
            if (comObject != null && Marshal.IsComObject(comObject))
                Marshal.ReleaseComObject(comObject);
        }
    }
}
