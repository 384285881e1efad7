/*
 * Builds name-to-label pairs for the columns of BillOfExchange plus the company name. It then uses
 * reflection to read, for each pair, a public property with the same name, first from a boe and
 * then from a company. Properties whose names match no column name are never read.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    #region Summary
    /// <summary>
    /// Boe Package
    /// </summary> 
    #endregion 
    public class StringBoeFields
    {
        /// <summary>
        /// A new BillOfExchange is created only to read its Collumns. ToDictionary throws if two
        /// columns share a Name, and the company pair is appended last.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetParamDisp()
        {
            var paramCompany = new KeyValuePair<string, string>(CompanyLocal.FieldsName.CompanyName, CompanyLocal.FieldsDescription.CompanyName);
            var paramDisp = new BillOfExchange().Collumns.ToDictionary(c => c.Name, e => e.Description).ToList();
            paramDisp.Add(paramCompany);
            return paramDisp.ToList();
        }

        public Dictionary<string, object> GetBoeFielsValue(BillOfExchange boe, CompanyLocal company)
        {
            var paramDisp = GetParamDisp();

            // Dict.Add throws ArgumentException when a key is added twice. For example, a column
            // name that matches a property on both boe and company fails in the second loop.
            var Dict = new Dictionary<string, object>();
            foreach (var param in paramDisp)
            {
                var propertyInfo = boe.GetType().GetProperty(param.Key);
                if (propertyInfo != null) Dict.Add(param.Key, propertyInfo.GetValue(boe));
            }

            foreach (var param in paramDisp)
            {
                var propertyInfo = company.GetType().GetProperty(param.Key);
                if (propertyInfo != null) Dict.Add(param.Key, propertyInfo.GetValue(company));
            }
            return Dict;
        }

    }
}
