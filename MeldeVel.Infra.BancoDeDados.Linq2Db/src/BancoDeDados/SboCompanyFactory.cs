/*
 * Supplies SAP Business One DI API company objects. Crie hands back the session already open in
 * the UI when no company is given, or when the requested CompanyDb matches the connected one
 * ignoring case. Otherwise it logs in a new Company with the server settings from the connection
 * string and the given user's credentials. ObterEmpresa always logs in anew. Both paths set XML
 * export to import/export mode, returned as strings.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using SAPbobsCOM;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public class SboCompanyFactory : ISboCompanyFactory
    {
        readonly ISboCompany<ICompany> _companyFromTelas;
        readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        readonly IDbConnectionString _dbConnectionString;

        public SboCompanyFactory(ISboCompany<ICompany> companyFromTelas, IEmpresaDoSapConectada empresaDoSapConectada, IDbConnectionString dbConnectionString)
        {
            _companyFromTelas = companyFromTelas;
            _empresaDoSapConectada = empresaDoSapConectada;
            _dbConnectionString = dbConnectionString;
        }
        public ICompany Crie(IEmpresaDoSapConectada empresaDoSap, IUsuarioConectado usuarioDoSap)
        {
            // The comparison ignores case, so "EMPRESA_A" and "empresa_a" both reuse the UI
            // session.
            if (empresaDoSap is null || string.Equals(empresaDoSap.CompanyDb, _empresaDoSapConectada.CompanyDb, StringComparison.OrdinalIgnoreCase))
                return ObterEmpresaDoSapConectada();
            return ObterPorLoggin(empresaDoSap, usuarioDoSap);
        }

        public ICompany ObterEmpresa(IEmpresaDoSapConectada empresaDoSap, IUsuarioConectado usuarioDoSap)
        {
            var company = ObterPorLoggin(empresaDoSap, usuarioDoSap);
            return company;
        }

        private ICompany ObterPorLoggin(IEmpresaDoSapConectada empresaDoSap, IUsuarioConectado usuarioDoSap)
        {
            ICompany company = new Company
            {
                Server = _dbConnectionString.Server,
                CompanyDB = empresaDoSap.CompanyDb,
                DbServerType = _dbConnectionString.IsHana ? BoDataServerTypes.dst_HANADB : ObterServerType(),
                DbUserName = _dbConnectionString.DbUser,
                DbPassword = _dbConnectionString.DbPassword,
                UserName = usuarioDoSap.UserName,
                Password = usuarioDoSap.Password,
                UseTrusted = false,
                // Define que o retorno da DiApi vai ser uma string em XML
                XmlExportType = BoXmlExportTypes.xet_ExportImportMode,
                XMLAsString = true
            };

            // Connect returns zero on success; any other code throws with the DI API's last
            // message, and no company is returned.
            if (company.Connect() !=0)
            { 
                throw new Exception(company.ObterUltimaMensagem("SAP DI API"));
            }
            return company;
        }

        private BoDataServerTypes ObterServerType()
            => _companyFromTelas.EmpresaSboLogada.DbServerType;
        private ICompany ObterEmpresaDoSapConectada()
        {
            var company = _companyFromTelas.EmpresaSboLogada;
            
            // This Equals is ordinal and case-sensitive, unlike the comparison in Crie; any
            // mismatch throws.
            if (!_empresaDoSapConectada.CompanyDb.Equals(company.CompanyDB))
                throw new Exception("A empresa do SAP e o usuário não foi passado!");

            // Matches the XML settings of the login path, so callers get the same output format
            // from either path.
            company.XmlExportType = BoXmlExportTypes.xet_ExportImportMode;
            company.XMLAsString = true;
            return company;
        }
    }
}
