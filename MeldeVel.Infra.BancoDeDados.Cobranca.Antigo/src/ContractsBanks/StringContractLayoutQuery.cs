/*
 * Helpers for contract layout queries. GetParamDisp lists the columns that can be displayed.
 * GetParamQuery finds {name} placeholders and returns an editable name/value table.
 * GetValidateQuery turns that table back into a dictionary, fills the template and runs the SQL.
 * Both of the last two use column 0 for the name and column 1 for the value, so one's table can go
 * straight into the other.
 */
using Obberel.DI;
using Obberel.DI.SqlDialects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    /// <summary>
    /// Métodos especiais de Acesso a dados
    /// </summary>
    public static class StringContractLayoutQuery
    {
        /// <summary>
        /// Obtém os campos da tabela para exibição
        /// </summary>

        public static List<KeyValuePair<string, string>> GetParamDisp()
        {
            KeyValuePair<string, string> pairParam = new KeyValuePair<string, string>(
                MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies.CompanyLocal.FieldsName.CompanyDb, MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies.CompanyLocal.FieldsDescription.CompanyDb);

            // Pairs each BillOfExchange column name with its description; ToDictionary throws if
            // two columns share a name.
            var resutCNABBoenamenos = new MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges.BillOfExchange().Collumns.ToDictionary(c => c.Name, e => e.Description).ToList();
            
            // The company database field is appended last, after all the bill columns.
            resutCNABBoenamenos.Add(pairParam);

            return resutCNABBoenamenos.ToList();
        }

        /// <summary>
        /// Obtém os parâmetros de uma consulta no padrão {N_nomedoparametro}
        /// </summary>
        /// <returns>Retorna uma tabela para ser utilizado no formulário que faz CRUD sobre os parâmetros, ou
        /// retona nulo se não tem parâmetros</returns>
        public static DataTable GetParamQuery(string queryText)
        {
            // queryText must not be null; blank or whitespace-only text returns null.
            if (string.IsNullOrEmpty(queryText.Trim())) return null;

            var paramsColl = new List<string>();
            int p = 0;
            // Each '{' starts a name that runs to the next '}', or to the end of the text when
            // none follows. Example: "a {x} b { y }" gives x and y, and "{}" gives an empty name.
            // Moving p past the brace keeps IndexOf from finding the same one again.
            while ((p = queryText.IndexOf('{', p)) != -1)
            {
                if (queryText.Substring(p) != "")
                {
                    var firstpart = queryText.Substring(p);
                    int l = firstpart.IndexOf('}');
                    l = l == -1 ? firstpart.Length : l;
                    string par = firstpart.Substring(1, l - 1);
                    if (!paramsColl.Contains(par.Trim())) paramsColl.Add(par.Trim());
                }
                ++p;
            }
            if (!paramsColl.Any()) return null;



            var table = new DataTable();
            table.Columns.Add("ParamName").Caption = "Parâmetro";
            table.Columns.Add("ParamValue").Caption = "Valor";
            foreach (string p2 in paramsColl)
            {
                DataRow r = table.NewRow();
                r[0] = (object)p2;
                // Every value starts as the text '0', single quotes included.
                r[1] = (object)string.Format("'{0}'", (object)0);
                table.Rows.Add(r);
            }
            return table;
        }


        /// <summary>
        /// Obtém o Data Table query teste
        /// </summary>
        public static DataTable GetValidateQuery(string queryText, DataTable queryParams)
        {
            try
            {
                var paramsQuery = new Dictionary<string, object>();
                if (queryParams != null && queryParams.Rows.Count > 0)
                {
                    foreach (DataRow dRow in queryParams.Rows)
                    {
                        // A repeated name makes Add throw, and the catch turns that into null.
                        paramsQuery.Add(dRow.ItemArray[0].ToString(), dRow.ItemArray[1]);
                    }
                }

                var sRawsql = new StringTemplate(paramsQuery, queryText);
                string sql = sRawsql.GetString();
                var Query = Connection.Instance.SqlServerQuery(sql.ToString(), null);


                return Query;
            }

            catch (Exception)
            {

                // Any failure, from a duplicate name to a query error, returns null, so a null
                // result does not show which step failed.
                return null;
            }
        }
    }
}
