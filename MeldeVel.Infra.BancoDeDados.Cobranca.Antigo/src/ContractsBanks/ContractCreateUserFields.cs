/*
 * Creates the user-defined fields the contracts need on the OINV table through the SAPbobsCOM
 * company object, and skips any that already exist. CreateUserFields makes one
 * AddUserFieldIfNotExists call per field. Each call first checks the CUFD table with a SQL query
 * run on Connection.Instance, and only if that finds nothing does AddUserField build and add a
 * UserFieldsMD object. A failed add throws with the company's last error.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo;
using Obberel.DI;
using Obberel.DI.SqlDialects;
using SAPbobsCOM;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    /// <summary>
    /// Cria os campos de usuário usados pelos contratos
    /// </summary>
    public class ContractCreateUserFields
    {
        private readonly Company _sboCompany;
        private const string TableNameOInv = "OINV";

        public ContractCreateUserFields(CompanyLocal companyLocal)
        {
            // The company object is resolved once here and reused for every add and for the
            // database name in the existence query.
            _sboCompany = SboCompanyService.Instance.GetDiCompany(companyLocal);
        }

        /// <summary>
        /// Cria os UDFs necessários para este contrato
        /// </summary>
        public void CreateUserFields()
        {
            // Four text fields of size 200; because each one goes through the existence check,
            // running CreateUserFields again adds only the missing ones.
            AddUserFieldIfNotExists(TableNameOInv, "IB_Info01", "Informação 1", BoFieldTypes.db_Alpha, BoFldSubTypes.st_None, 200);
            AddUserFieldIfNotExists(TableNameOInv, "IB_Info02", "Informação 2", BoFieldTypes.db_Alpha, BoFldSubTypes.st_None, 200);
            AddUserFieldIfNotExists(TableNameOInv, "IB_Info03", "Informação 3", BoFieldTypes.db_Alpha, BoFldSubTypes.st_None, 200);
            AddUserFieldIfNotExists(TableNameOInv, "IB_Info04", "Informação 4", BoFieldTypes.db_Alpha, BoFldSubTypes.st_None, 200);
        }

        private void AddUserFieldIfNotExists(string pTableName, string pName, string pDescription, BoFieldTypes pType, BoFldSubTypes pSubType = BoFldSubTypes.st_None, int pEditSize = 0, Dictionary<string, string> validValues = null, string linkedTo = "")
        {
            if (!ExistUserField(pTableName, pName))
                AddUserField(pTableName, pName, pDescription, pType, pSubType, pEditSize, validValues, linkedTo);
        }
        private void AddUserField(string pTableName, string pName, string pDescription, BoFieldTypes pType, BoFldSubTypes pSubType = BoFldSubTypes.st_None, int pEditSize = 0, Dictionary<string, string> validValues = null, string linkedTo = "")
        {
            UserFieldsMD c = null;
            try
            {
                c = (UserFieldsMD)_sboCompany.GetBusinessObject(BoObjectTypes.oUserFields);
                c.TableName = pTableName;
                c.Name = pName;
                c.Description = pDescription;
                c.Type = pType;
                c.Mandatory = BoYesNoEnum.tNO;
                if (!string.IsNullOrWhiteSpace(linkedTo))
                    c.LinkedTable = linkedTo;
                // Subtype and size are set only when the caller passes something other than
                // st_None and 0, so those defaults leave the object's own values in place.
                if (pSubType != BoFldSubTypes.st_None)
                    c.SubType = pSubType;
                if (pEditSize != 0)
                    c.EditSize = pEditSize;
                if (validValues != null)
                {
                    bool first = true;
                    foreach (var vals in validValues)
                    {
                        // The first pair fills the line the collection already holds, and every
                        // later pair calls Add first. Example: pairs A and B set the existing line
                        // to A, then add a line for B.
                        if (first) first = false;
                        else c.ValidValues.Add();

                        c.ValidValues.Value = vals.Key;
                        c.ValidValues.Description = vals.Value;
                    }
                }

                // A non-zero return means the add failed; the message uses the code and
                // description of the company's last error.
                if (c.Add() != 0)
                {
                    throw new System.Exception(string.Format("Erro [{0}-{1}]", _sboCompany.GetLastErrorCode(), _sboCompany.GetLastErrorDescription()));
                }
            }
            finally
            {
                // Runs even when Add fails and the exception above is thrown, so the COM object is
                // released on every path that obtained it.
                if (c != null)
                    Marshal.ReleaseComObject(c);
            }
        }

        /// <summary>
        /// Retorna se já existe um campo de usuário na tabela
        /// </summary>
        /// <param name="pTableName">Nome da tabela com @</param>
        /// <param name="pName">Nome do campo</param>
        private bool ExistUserField(string pTableName, string pName)
        {
            ISqlQueryGenerator sqlQueryGenerator = SqlDialectFactory.Generator;
            string tb = sqlQueryGenerator.MakeFullTableName(_sboCompany.CompanyDB, "CUFD");
            // Selects FieldID plus 1 so that a match on FieldID 0 still yields a non-zero value.
            // Single quotes in the table and field names are doubled, and null names become empty.
            string query = "Select " + sqlQueryGenerator.SetQuote("FieldID") + " + 1 " +
                " From " + tb + " Where " + sqlQueryGenerator.SetQuote("TableID") + " = '" + (pTableName ?? string.Empty).Replace("'", "''") + "'" +
                " And " + sqlQueryGenerator.SetQuote("AliasID") + " = '" + (pName ?? string.Empty).Replace("'", "''") + "'";
            // Any result other than 0 counts as an existing field.
            return Connection.Instance.SqlExecuteScalar<int>(query, null) != 0;
        }
    }
}
