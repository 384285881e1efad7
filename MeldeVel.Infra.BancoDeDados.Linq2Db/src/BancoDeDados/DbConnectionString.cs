/*
 * Holds the server, credentials, database names and engine flag, and renders them into HANA ODBC
 * or SQL Server connection strings. IsHana picks the format in each property, and AmbienteCloud
 * decides whether add-on data lives in the company database or in its own database.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public class DbConnectionString : IDbConnectionString
    {
        public string Server { get; set; }
        public string CompanyDb { get; set; }
        public string BancoDoAddon { get; set; }
        public string ProviderName => IsHana ? "SapHana.Odbc" : "System.Data.SqlClient";
        public string DbUser { get; set; }
        /// <summary>
        /// Example: with AmbienteCloud true and CompanyDb "EMP" this is "EMP", whatever
        /// BancoDoAddon holds; with AmbienteCloud false, BancoDoAddon is returned.
        /// </summary>
        public string BancoDeDadosDoAddon => AmbienteCloud ? CompanyDb : BancoDoAddon;

        public string ObterConnectionString(string dbName)
        {
            // A null, empty or blank name yields ConnectionStringSemBanco, which sets neither
            // Database nor CURRENTSCHEMA.
            if (string.IsNullOrWhiteSpace(dbName))
            {
                return ConnectionStringSemBanco;
            }

            // Double quotes are stripped from dbName, so "\"EMP\"" becomes Database=EMP or
            // CURRENTSCHEMA=EMP; for HANA the server node is Server cut by SubStringAteFinal("@")
            // with any "@" removed.
            return IsHana ? $"DRIVER={{HDBODBC}};UID={DbUser};PWD={DbPassword};SERVERNODE={Server.SubStringAteFinal("@").Replace("@","")};CURRENTSCHEMA={dbName.Replace("\"","")}" :
                $"Server={Server};Database={dbName.Replace("\"", "")};User Id={DbUser};Password={DbPassword};Connection Timeout=0;Max Pool Size=300;";
        }

        public string ConnectionStringSemBanco => IsHana ? $"DRIVER={{HDBODBC}};UID={DbUser};PWD={DbPassword};SERVERNODE={Server.SubStringAteFinal("@").Replace("@", "")}" : $"Server={Server};User Id={DbUser};Password={DbPassword};Connection Timeout=0;Max Pool Size=300";
        public string DbPassword { get; set; }
        public string UserName { get; set; }
        public bool IsHana { get; set; }

        public string ConnectionString => IsHana ? $"DRIVER={{HDBODBC}};UID={DbUser};PWD={DbPassword};SERVERNODE={Server.SubStringAteFinal("@").Replace("@", "")};CURRENTSCHEMA={CompanyDb.Replace("\"", "")}" :
               $"Server={Server};Database={CompanyDb};User Id={DbUser};Password={DbPassword};Connection Timeout=0;Max Pool Size=300";
        
        /// <summary>
        /// Unlike ConnectionString, this wraps the add-on database name in double quotes; on HANA
        /// any quotes the name already has are removed first.
        /// </summary>
        public string ConnectionStringDoAddon => IsHana ? $"DRIVER={{HDBODBC}};UID={DbUser};PWD={DbPassword};SERVERNODE={Server.SubStringAteFinal("@").Replace("@","")};CURRENTSCHEMA=\"{BancoDeDadosDoAddon.Replace("\"","")}\"" : $"Server={Server};Database=\"{BancoDeDadosDoAddon}\";User Id={DbUser};Password={DbPassword};Connection Timeout=0;;Max Pool Size=300";
        public bool AmbienteCloud { get; set; }
        public string CommonDb => IsHana ? "SBOCOMMON" : "SBO-COMMON";
    }
}
