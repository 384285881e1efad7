/*
 * Keeps one connected SAP Business One DI API Company per local company id, held in a single
 * shared dictionary. ConnetCompanies loads the local company record and either reuses an existing
 * connection to the same database or opens a new one through GetDiCompany. GetDiCompany sets the
 * database server type and sets the license server only when SboVersion.EqualOrMoreThenSap92Pl05
 * returns false. StartTransaction and EndTransaction open or close a transaction on every
 * connection, and while the InTransaction flag is set, newly opened connections start a
 * transaction too. DisconectAllCompany disconnects every connection and empties the dictionary.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Exceptions;
using log4net;
using System.Collections.Generic;
using System.Linq;
using Obberel.DI;
using Obberel.DI.B1;
using Obberel.DI.B1.Version;
using Obberel.Framework;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo
{
    public class SboCompanyService : Dictionary<int, Company>
    {
        /// <summary>
        /// The constructor is private, so code obtains the object only through Instance.
        /// </summary>
        private SboCompanyService()
        {
        }

        #region Singleton
        public static SboCompanyService Instance
        {
            get { return Singleton<SboCompanyService>.Instance; }
        }
        #endregion Singleton

        #region Membros
        private static readonly ILog Log = LogManager.GetLogger(typeof(SboCompanyService).Name);

        public void ConnetCompanies(int pCompanyIds)
        {
            var company = DbMeldeVel.GetByKey<CompanyLocal>(pCompanyIds, "Empresa");
            // A company id that is already in the dictionary is not connected again.
            if (ContainsKey(company.Id)) return;

            // Two local ids with the same CompanyDb share one Company object, which is then stored
            // under both keys.
            var diCompany = Values.FirstOrDefault(c => c.CompanyDB == company.CompanyDb) ??
                            GetDiCompany(company);

            Add(company.Id, diCompany);
        }

        public Company GetDiCompany(CompanyLocal company)
        {
            if (Log.IsDebugEnabled) Log.DebugFormat("Tentativa de Conexão na base : {0}", company.CompanyDb);
            var diCompany = new CompanyClass();

            ConnectionParameter connectionParameter = Connection.Instance.ConnectionParameter;

            try
            {
                diCompany.CompanyDB = company.CompanyDb;
                diCompany.DbPassword = connectionParameter.DBPassword;
                diCompany.DbUserName = connectionParameter.DBUser;
                if (!SboVersion.EqualOrMoreThenSap92Pl05())
                    diCompany.LicenseServer = GetLicenseServer(connectionParameter.CompanyDb);
                diCompany.Password = company.Password;
                diCompany.Server = connectionParameter.Server;
                diCompany.UserName = company.UserName;
                diCompany.UseTrusted = false;
                // HANA uses its own server type; for any other server, the type comes from the SQL
                // Server version query.
                diCompany.DbServerType = Connection.Instance.IsHana ? BoDataServerTypes.dst_HANADB : GetDbServerType();
                diCompany.language = BoSuppLangs.ln_Portuguese_Br;
                diCompany.XmlExportType = BoXmlExportTypes.xet_ExportImportMode;
                // Connect returns 0 on success; any other code becomes a
                // ConnectionCompanyException that carries the DI error description.
                if (diCompany.Connect() != 0)
                    throw new ConnectionCompanyException(ConvertExtentions.Fmt("Não foi possível conectar a empresa :{0} : {1} \nError : {2}",
                        company.Id, company.CompanyDb, diCompany.GetLastErrorDescription()));
                // A connection opened while a service-wide transaction is active starts its own
                // transaction so it takes part in it.
                if (InTransaction)
                    StartTransaction(diCompany);
                if (Log.IsInfoEnabled) Log.DebugFormat("Conectado na base : [{0}]", company.CompanyDb);
            }
            catch (System.Exception ex)
            {
                // The exception is logged and rethrown with its original stack, and the partly
                // configured CompanyClass is not returned.
                if (Log.IsFatalEnabled) Log.Fatal(ex.Message, ex);
                throw;
            }

            return diCompany;
        }

        public static BoDataServerTypes GetDbServerType()
        {
            var dbVersion = Connection.Instance.SqlExecuteScalar<string>("SELECT SERVERPROPERTY('productversion')", null);
            // The first two characters of the version string are the major version, so
            // "13.0.4001.0" gives "13" and dst_MSSQL2016. Both "15" and "14" map to dst_MSSQL2017,
            // and any value not listed falls back to dst_MSSQL2008.
            switch (dbVersion.Substring(0, 2))
            {
                case "15":
                    return BoDataServerTypes.dst_MSSQL2017;
                case "14":
                    return BoDataServerTypes.dst_MSSQL2017;
                case "13":
                    return BoDataServerTypes.dst_MSSQL2016;
                case "12":
                    return BoDataServerTypes.dst_MSSQL2014;
                case "11":
                    return BoDataServerTypes.dst_MSSQL2012;
                case "10":
                    return BoDataServerTypes.dst_MSSQL2008;
                default:
                    return BoDataServerTypes.dst_MSSQL2008;
            }
        }

        public string GetLicenseServer(string pCompanyDb)
        {
            // Takes the first license server record; if there is none, an exception is thrown.
            var licenseServer = new LicenseServer().GetAll().FirstOrDefault();

            if (licenseServer == null)
                throw new System.Exception("Servidor de licença não foi encontrado no SAP");
            return licenseServer.LSRV;
        }

        public bool DisconectAllCompany()
        {
            foreach (var sboCompany in Values)
                sboCompany.Disconnect();
            // The keys are copied with ToList first, because removing entries while enumerating
            // the dictionary's live key collection would throw.
            foreach (var company in Keys.ToList())
                Remove(company);
            // After the dictionary is cleared, a full collection is forced and the method waits
            // for pending finalizers; it returns true whenever it completes.
            System.GC.Collect();
            System.GC.WaitForFullGCComplete();
            System.GC.WaitForPendingFinalizers();
            return true;
        }

        #region Membros

        public void StartTransaction()
        {
            // The flag is set before the loop, and any connection already in a transaction has
            // that transaction committed before a new one starts.
            InTransaction = true;
            foreach (var company in Values)
            {
                if (company.InTransaction) company.EndTransaction(BoWfTransOpt.wf_Commit);
                StartTransaction(company);
            }
        }

        private void StartTransaction(Company pSboCompany)
        {
            pSboCompany.StartTransaction();
        }

        public void EndTransaction(BoWfTransOpt pTrans)
        {
            // Clears the flag and ends, with the given commit or rollback option, only the
            // connections that are in a transaction.
            InTransaction = false;
            foreach (var company in Values)
                if (company.InTransaction) company.EndTransaction(pTrans);
        }

        public bool InTransaction { get; private set; }

        #endregion

        #endregion
    }
}
