// Stand-in for SAP Business One's DI API (SAPbobsCOM) Company: a plain host stand-in. Connect opens an ADO.NET
// connection (MySqlConnector, MariaDB) to Server (host:port, or HANA's form NDB@host:port) with DbUserName, DbPassword
// and CompanyDB as the database; the setting SAPbobsCOM.ConnectionString (app setting, or environment variable
// SAPBOBSCOM_CONNECTIONSTRING) overrides server and credentials. Recordsets run their SQL on that connection.
using System;
using System.Configuration;
using System.Data.Common;
using MySqlConnector;

namespace SAPbobsCOM
{
    public partial interface ICompany
    {
        string CompanyDB { get; set; }
        string Server { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        string DbUserName { get; set; }
        string DbPassword { get; set; }
        bool UseTrusted { get; set; }
        BoDataServerTypes DbServerType { get; set; }
        BoSuppLangs language { get; set; }
        bool XMLAsString { get; set; }
        BoXmlExportTypes XmlExportType { get; set; }
        string LicenseServer { get; set; }
        string SLDServer { get; set; }
        bool Connected { get; }
        bool InTransaction { get; }
        string CompanyName { get; }
        int UserSignature { get; }
        int Connect();
        void Disconnect();
        object GetBusinessObject(BoObjectTypes Object);
        int GetLastErrorCode();
        string GetLastErrorDescription();
        void GetLastError(out int errCode, out string errMsg);
        string GetNewObjectKey();
        string GetNewObjectType();
        void StartTransaction();
        void EndTransaction(BoWfTransOpt endType);
        CompanyService GetCompanyService();
        string GetContextCookie();
        int SetSboLoginContext(string contextCookie);
        DateTime GetDBServerDate();
    }

    public partial class Company : ICompany
    {
        internal DbConnection? Connection;
        internal DbTransaction? Transaction;
        int _lastErrorCode;
        string _lastErrorDescription = "";
        internal string NewObjectKey = "";
        internal string NewObjectType = "";

        public string CompanyDB { get; set; } = "";
        public string Server { get; set; } = "";
        public string UserName { get; set; } = "";
        public string Password { get; set; } = "";
        public string DbUserName { get; set; } = "";
        public string DbPassword { get; set; } = "";
        public bool UseTrusted { get; set; }
        public BoDataServerTypes DbServerType { get; set; }
        public BoSuppLangs language { get; set; }
        public bool XMLAsString { get; set; }
        public BoXmlExportTypes XmlExportType { get; set; }
        public string LicenseServer { get; set; } = "";
        public string SLDServer { get; set; } = "";
        public bool Connected => Connection != null;
        public bool InTransaction => Transaction != null;
        public string CompanyName => CompanyDB;
        /// <summary>
        /// Always 1 here, while the DI API answers the internal key of the user who is logged on,
        /// so every session looks like the same user.
        /// </summary>
        public int UserSignature => 1;

        /// <summary>The connection string this stand-in uses, from the setting or from the company's fields.</summary>
        public string ObterStringDeConexao()
        {
            var configurada = Environment.GetEnvironmentVariable("SAPBOBSCOM_CONNECTIONSTRING");
            if (string.IsNullOrWhiteSpace(configurada))
                configurada = ConfigurationManager.AppSettings["SAPbobsCOM.ConnectionString"];
            // A server in HANA's form ("NDB@host:port", "MariaDB@host:port") names the host and port after the "@".
            var endereco = Server.Contains("@") ? Server.Substring(Server.IndexOf('@') + 1) : Server;
            var porta = endereco.LastIndexOf(':') > 0 ? endereco.Substring(endereco.LastIndexOf(':') + 1) : "3306";
            var servidor = endereco.LastIndexOf(':') > 0 ? endereco.Substring(0, endereco.LastIndexOf(':')) : endereco;
            var builder = new MySqlConnectionStringBuilder(string.IsNullOrWhiteSpace(configurada)
                ? $"Server={servidor};Port={porta};User ID={DbUserName};Password={DbPassword}"
                : configurada);
            if (!string.IsNullOrWhiteSpace(CompanyDB))
                builder.Database = CompanyDB.Replace("\"", "");
            return builder.ConnectionString;
        }

        public int Connect()
        {
            try
            {
                // Only the database settings reach the connection: UserName, Password,
                // LicenseServer, SLDServer, UseTrusted and DbServerType are never read, while the
                // DI API logs the company user on to SAP Business One; every failure gives the
                // fixed code -111 with the driver's message.
                var conexao = new MySqlConnection(ObterStringDeConexao());
                conexao.Open();
                Connection = conexao;
                return 0;
            }
            catch (Exception ex)
            {
                return SetError(-111, ex.Message);
            }
        }

        public void Disconnect()
        {
            Transaction?.Dispose();
            Transaction = null;
            Connection?.Dispose();
            Connection = null;
        }

        public object GetBusinessObject(BoObjectTypes Object)
        {
            if (Object == BoObjectTypes.BoRecordset)
                return new Recordset(this);
            return BusinessObjectFactory.Create(this, Object);
        }

        public int GetLastErrorCode() => _lastErrorCode;
        public string GetLastErrorDescription() => _lastErrorDescription;
        public void GetLastError(out int errCode, out string errMsg)
        {
            errCode = _lastErrorCode;
            errMsg = _lastErrorDescription;
        }

        internal int SetError(int code, string description)
        {
            _lastErrorCode = code;
            _lastErrorDescription = description;
            return code;
        }

        public string GetNewObjectKey() => NewObjectKey;
        public string GetNewObjectType() => NewObjectType;

        public void StartTransaction()
        {
            if (Connection == null)
                throw new InvalidOperationException("Company not connected");
            Transaction ??= Connection.BeginTransaction();
        }

        public void EndTransaction(BoWfTransOpt endType)
        {
            if (Transaction == null)
                return;
            if (endType == BoWfTransOpt.wf_Commit)
                Transaction.Commit();
            else
                Transaction.Rollback();
            Transaction.Dispose();
            Transaction = null;
        }

        public CompanyService GetCompanyService() => new CompanyService(this);

        /// <summary>
        /// A fresh random value on each call, tied to nothing: the DI API's cookie is what the UI
        /// API turns into the connection context for SetSboLoginContext.
        /// </summary>
        public string GetContextCookie() => Guid.NewGuid().ToString("N");
        /// <summary>Takes the client's login (GetConnectionContext of the UI company): server, company and user.</summary>
        public int SetSboLoginContext(string contextCookie)
        {
            // The context is read as plain key=value pairs and is never refused, so this always
            // answers 0, where the DI API checks the context the UI handed out.
            var context = new DbConnectionStringBuilder { ConnectionString = contextCookie };
            Server = context.TryGetValue("Server", out var server) ? (string)server : Server;
            CompanyDB = context.TryGetValue("CompanyDB", out var companyDb) ? (string)companyDb : CompanyDB;
            UserName = context.TryGetValue("UserName", out var userName) ? (string)userName : UserName;
            return 0;
        }

        public DateTime GetDBServerDate()
        {
            var rs = new Recordset(this);
            rs.DoQuery("SELECT CURRENT_TIMESTAMP");
            return Convert.ToDateTime(rs.Fields.Item(0).Value);
        }

        internal DbCommand CreateCommand(string sql)
        {
            if (Connection == null)
                throw new InvalidOperationException("Company not connected");
            var cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = Transaction;
            return cmd;
        }

        /// <summary>The key of the object last added, as the DI API's GetNewObjectCode hands it out.</summary>
        public void GetNewObjectCode(out string code) => code = GetNewObjectKey();
    }
}
