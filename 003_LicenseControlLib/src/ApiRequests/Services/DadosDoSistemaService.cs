/*
 * Collects company data from the business-system database and sends it to the server as one
 * request. SalvarDadosDoSistemaNoServidor builds a header from the environment data, then adds
 * head office, branch, user-count and entity details, then fiscal IDs from an optional extraction
 * service. Every query is written with bracketed SQL Server names and goes through ReplaceForHana
 * when the connection is HANA. The singleton reads the application and connection once, and every
 * query reuses them.
 */
namespace LicenseControlLib.ApiRequests.Services
{
    using LicenseControlLib.ApiRequests.Models;
    using LicenseControlLib.ApiRequests.Repositories;
    using LicenseControlLib.DataExtraction;
    using LicenseControlLib.Models;
    using Obberel.DI;
    using Obberel.DI.Extentiosn;
    using Obberel.Framework;
    using Obberel.UI;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    public class DadosDoSistemaService
    {
        /// <summary>
        /// User codes left out of both the user listing and the user count; each method quotes them
        /// into a NOT IN list.
        /// </summary>
        private static readonly string[] USUARIOS_IGNORADOS =
        {
            "B1i",
            "Workflow",
            "Support",
            "AlertSvc"
        };

        /// <summary>
        /// These labels go into TipoDeDado to mark which query produced each detail; CNPJ is also
        /// the column alias read by DataReaderToDetalhesDosDados.
        /// </summary>
        private const string OADM = "OADM";
        private const string OBPL = "OBPL";
        private const string OUSR = "OUSR";
        private const string CONTAGEM_DE_USUARIOS = "ContagemDeUsuarios";
        private const string ENTIDADE = "Entidade";
        private const string CNPJ = "CNPJ";
        /// <summary>
        /// Holds the entity table; it is treated as a database on SQL Server and as a schema on
        /// HANA.
        /// </summary>
        private const string BASE_DO_TAXONE = "SBO_TaxOne";
        private Application app;
        private Connection db;
        /// <summary>
        /// When this field is null, the extraction step adds nothing to the request.
        /// </summary>
        public IDataExtractionService dataExtractionService;

        /// <summary>
        /// The {0} and {1} markers are filled by string Replace, not string.Format, and both
        /// receive the company database name. Callers append their own WHERE clause.
        /// </summary>
        private const string QUERY_USUARIO =
        @"SELECT 
                            A.[USER_CODE] as ""CODIGODOUSUARIO"",
                            A.[U_NAME] as ""NOMEDOUSUARIO"",
                            A.[SUPERUSER] as ""SUPERUSUARIO"",
                            B.[Name] as ""DEPARTAMENTO""
                        FROM [{0}].[DBO].[OUSR] AS A
                        left join [{1}].[DBO].[OUDP] as B on B.[Code] = A.[Department]";

        /// <summary>
        /// Columns are read by their aliases; `as string` yields null for DBNull, so a user without
        /// a department gets a null Departamento.
        /// </summary>
        private UsuarioDoSap DataReaderToUsuarioDoSap(System.Data.IDataReader reader)
        {
            return new UsuarioDoSap
            {
                CodigoDoUsuario = reader["CODIGODOUSUARIO"] as string,
                NomeDoUsuario = reader["NOMEDOUSUARIO"] as string,
                SuperUsuario = reader["SUPERUSUARIO"] as string,
                Departamento = reader["DEPARTAMENTO"] as string
            };
        }

        public UsuarioDoSap ObterUsuarioDoSapPor(string userName)
        {
            string sql = QUERY_USUARIO.Replace("{0}", app.Company.DatabaseName).Replace("{1}", app.Company.DatabaseName);
            // Single quotes are doubled to keep the value inside the literal, e.g. d'avila becomes
            // 'd''avila'; a null userName gives an empty literal.
            sql += $" WHERE A.[USER_CODE] = '{userName?.Replace("'", "''")}' ";
            // The rewrite runs after the WHERE clause is appended, so its brackets are converted
            // too.
            if (db.IsHana) sql = ReplaceForHana(sql);
            // Returns null when no user has that code.
            return db.Query(sql, DataReaderToUsuarioDoSap).FirstOrDefault();
        }

        public List<UsuarioDoSap> ObterUsuariosDoSap()
        {
            // Produces 'B1i', 'Workflow', 'Support', 'AlertSvc' for the NOT IN list.
            var usuariosIgnorar = string.Join(", ", USUARIOS_IGNORADOS.Select(x => $"'{x}'"));
            string sql = QUERY_USUARIO.Replace("{0}", app.Company.DatabaseName).Replace("{1}", app.Company.DatabaseName);
            sql += $"WHERE A.[USER_CODE] NOT IN({usuariosIgnorar}); ";
            if (db.IsHana) sql = ReplaceForHana(sql);
            return db.Query(sql, DataReaderToUsuarioDoSap).ToList();
        }

        /// <summary>
        /// Private so that instances come only through Singleton; app and db are captured here
        /// once.
        /// </summary>
        private DadosDoSistemaService() => SetAppProperties();

        private void SetAppProperties()
        {
            app = Application.GetInstance();
            db = Connection.Instance;
        }

        public static DadosDoSistemaService Instance => Singleton<DadosDoSistemaService>.Instance;

        /// <summary>
        /// Every query using this mapper must supply CNPJ, UF and MUNICIPIO. The name columns
        /// differ per query (COMPANYNAME for the head office, BRANCHNAME for branches, RAZAOSOCIAL
        /// and NOMEFANTASIA for entities), so each one is read only if the reader has it.
        /// </summary>
        private DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema DataReaderToDetalhesDosDados(System.Data.IDataReader reader)
        {
            DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema dados = new DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema
            {
                Cnpj = reader[CNPJ] as string,
                Estado = reader["UF"] as string,
                Municipio = reader["MUNICIPIO"] as string
            };
            if (reader.HasColumn("COMPANYNAME"))
                dados.CompanyName = reader["COMPANYNAME"] as string;
            if (reader.HasColumn("BRANCHNAME"))
                dados.BranchName = reader["BRANCHNAME"] as string;
            if (reader.HasColumn("RAZAOSOCIAL"))
                dados.RazaoSocial = reader["RAZAOSOCIAL"] as string;
            if (reader.HasColumn("NOMEFANTASIA"))
                dados.NomeFantasia = reader["NOMEFANTASIA"] as string;
            return dados;
        }

        public DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema ObterDadosDaMatriz()
        {
            // The inner joins drop a head office with no matching ADM1 or OCNT row, in which case
            // FirstOrDefault returns null.
            string sql =
                "SELECT TOP 1 \r\n\t                    [OADM].[TaxIdNum] as \"CNPJ\", \r\n\t                    [OCNT].[Name] as \"MUNICIPIO\", \r\n\t                    [ADM1].[State] as \"UF\", \r\n\t                    [OADM].[CompnyName] as \"COMPANYNAME\"\r\n                        FROM [" + app.Company.DatabaseName + "].[DBO].[OADM]\r\n\t                        INNER JOIN [" + app.Company.DatabaseName + "].[DBO].[ADM1] ON [ADM1].[Code] = [OADM].[Code] \r\n\t                        INNER JOIN [" + app.Company.DatabaseName + "].[DBO].[OCNT] ON [OCNT].[Code] = [ADM1].[County];";
            if (db.IsHana) sql = ReplaceForHana(sql);
            var dados = db.Query(sql, DataReaderToDetalhesDosDados).ToList();
            dados.ForEach(x => x.TipoDeDado = OADM);
            return dados.FirstOrDefault();
        }

        private string ReplaceForHana(string sql)
        {
            // First strips .[DBO] and then turns every bracket into a double quote, e.g.
            // [DB].[DBO].[OADM] becomes [DB].[OADM] and then "DB"."OADM". The match is
            // case-sensitive, so only uppercase DBO is removed.
            return Regex.Replace(Regex.Replace(sql, @"\.\[DBO\]", ""), @"\[|\]", "\"");
        }

        public List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> ObterDadosDasFiliais()
        {
            // One row per branch; a branch whose County has no OCNT row is dropped by the inner
            // join.
            string sql =
                    "SELECT  \r\n\t                        [OBPL].[TaxIdNum] as \"CNPJ\", \r\n\t                        [OCNT].[Name] as \"MUNICIPIO\",\r\n\t                        [OBPL].[State] as \"UF\", \r\n\t                        [OBPL].[BPLName] as \"BRANCHNAME\"\r\n\t                        FROM [" + app.Company.DatabaseName + "].[DBO].[OBPL]\r\n\t\t                        INNER JOIN [" + app.Company.DatabaseName + "].[DBO].[OCNT] ON [OCNT].[Code] = [OBPL].[County];";
            if (db.IsHana) sql = ReplaceForHana(sql);
            var dados = db.Query(sql, DataReaderToDetalhesDosDados).ToList();
            dados.ForEach(x => x.TipoDeDado = OBPL);
            return dados;
        }

        public List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> ObterDadosDasEntidades()
        {
            // The existence checks run first so that a missing database or table yields an empty
            // list instead of a failing query. On SQL Server, || stops before TableExist when the
            // database is absent.
            if (db.IsHana && !TableExistHana(BASE_DO_TAXONE, ENTIDADE)) return new List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema>();
            if (!db.IsHana && (!DBExist(BASE_DO_TAXONE) || !TableExist(BASE_DO_TAXONE, ENTIDADE)))
                return new List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema>();
            // The entity municipality is cast to NVARCHAR so that it can be compared with
            // OCNT.Code. Rows with a null or empty CNPJ, or belonging to another company database,
            // are excluded.
            string sql =
                    "SELECT  \r\n\t                        [Entidade].[CNPJ],\r\n\t                        [Entidade].[RazaoSocial] as \"RAZAOSOCIAL\",\r\n\t                        [Entidade].[NomeFantasia] as \"NOMEFANTASIA\",\r\n\t                        [Entidade].[UF],\r\n\t                        [OCNT].[Name] as \"MUNICIPIO\"\r\n\t                        FROM [SBO_TaxOne].[DBO].[Entidade]\r\n\t\t                        INNER JOIN [" + app.Company.DatabaseName + "].[DBO].[OCNT] ON [OCNT].[Code] = CAST([Entidade].[Municipio] AS NVARCHAR)\r\n\t\t                        WHERE \r\n\t\t\t                        [Entidade].[CNPJ] IS NOT NULL AND \r\n\t\t\t                        [Entidade].[CNPJ] != '' AND\r\n\t\t\t                        [Entidade].[CompanyDb] = N'" + app.Company.DatabaseName + "';";

            if (db.IsHana) sql = ReplaceForHana(sql);

            var dados = db.Query(sql, DataReaderToDetalhesDosDados).ToList();
            dados.ForEach(x => x.TipoDeDado = ENTIDADE);
            return dados;
        }

        private void ObtencaoDeDadosPelaExtracao(RequisicaoDeCriacaoDeDadosDoSistema requisicaoDeCriacaoDeDadosDoSistema)
        {
            var cnpjs = this.ObterCnpjsPeloServicoDeExtracao();
            if (cnpjs != null)
            {
                // Marking runs before AddRange, so only details from the standard queries get
                // UsadoPeloAddon; the appended CNPJ entries stay unmarked.
                MarcarUtilizacaoDeCnpjPorAddon(requisicaoDeCriacaoDeDadosDoSistema, cnpjs);
                requisicaoDeCriacaoDeDadosDoSistema.Detalhes.AddRange(cnpjs);
            }
        }

        /// <summary>
        /// Details are added in this order: head office, branches, user count, entities. A null
        /// head office and empty lists are skipped.
        /// </summary>
        private void ObtencaoDeDadosPadrao(RequisicaoDeCriacaoDeDadosDoSistema requisicaoDeCriacaoDeDadosDoSistema)
        {
            var dadosDaMatriz = this.ObterDadosDaMatriz();
            var dadosDaFiliais = this.ObterDadosDasFiliais();
            var contagemDeUsuario = this.ObterContagemDeUsuarios();

            if (dadosDaMatriz != null)
                requisicaoDeCriacaoDeDadosDoSistema.Detalhes.Add(dadosDaMatriz);

            if (!dadosDaFiliais.IsEmpty())
                requisicaoDeCriacaoDeDadosDoSistema.Detalhes.AddRange(dadosDaFiliais);

            if (contagemDeUsuario != null)
                requisicaoDeCriacaoDeDadosDoSistema.Detalhes.Add(contagemDeUsuario);

            var dadosDeEntidades = this.ObterDadosDasEntidades();
            if (!dadosDeEntidades.IsEmpty())
                requisicaoDeCriacaoDeDadosDoSistema.Detalhes.AddRange(dadosDeEntidades);
        }

        private void MarcarUtilizacaoDeCnpjPorAddon(RequisicaoDeCriacaoDeDadosDoSistema dados, List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> cnpjs)
        {
            // Select is deferred, so Contains walks the extracted list again for each detail. A
            // detail with a null Cnpj, such as the user count, matches only if an extracted ID is
            // also null.
            var somenteCnpjs = cnpjs.Select(x => x.Cnpj);
            dados.Detalhes.ForEach(x => { if (somenteCnpjs.Contains(x.Cnpj)) x.UsadoPeloAddon = true; });
        }

        public List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> ObterCnpjsPeloServicoDeExtracao()
        {
            if (dataExtractionService != null)
            {
                // Each fiscal ID becomes one detail typed CNPJ that carries only the ID.
                return dataExtractionService.GetFiscalIds().Select(taxCode =>
                    new DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema { TipoDeDado = CNPJ, Cnpj = taxCode }).ToList();
            }
            return null;
        }

        public DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema ObterContagemDeUsuarios()
        {
            var usuariosIgnorar = string.Join(", ", USUARIOS_IGNORADOS.Select(x => $"'{x}'"));
            // HANA rewriting turns [OUSR].[USER_CODE] into "OUSR"."USER_CODE" and drops .[DBO]
            // from the table path.
            var sql = "SELECT COUNT(*) as CONTAGEM FROM [" + app.Company.DatabaseName + "].[DBO].[OUSR] WHERE [OUSR].[USER_CODE] NOT IN (" + usuariosIgnorar + ");";
            if (db.IsHana) sql = ReplaceForHana(sql);
            // This method always returns an object, so the standard step adds at least one detail.
            int contagem = db.SqlExecuteScalar<int>(sql);
            return new DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema { TipoDeDado = CONTAGEM_DE_USUARIOS, ContagemDeUsuarios = contagem };
        }

        /// <summary>
        /// Counts the matches in the server's database catalog; it is called only on the SQL Server
        /// path.
        /// </summary>
        private bool DBExist(string name)
        {
            string sql =
                    "SELECT COUNT(*) FROM [MASTER].[SYS].[DATABASES] WHERE NAME = N'" + name + "'";
            if (db.IsHana) sql = ReplaceForHana(sql);
            return db.SqlExecuteScalar<int>(sql) > 0;
        }

        private bool TableExist(string dbName, string tablename)
        {
            // This query is not passed through ReplaceForHana; TableExistHana covers that case.
            string sql =
                    "SELECT COUNT(*) FROM [" + dbName + "].[SYS].[TABLES] WHERE NAME = N'" + tablename + "'";

            return db.SqlExecuteScalar<int>(sql) > 0;
        }

        private bool TableExistHana(string dbName, string tablename)
        {
            // On HANA the database name is matched as SCHEMA_NAME in the system TABLES view.
            string sql =
                    "SELECT COUNT(*) FROM \"SYS\".\"TABLES\" WHERE \"TABLE_NAME\" = N'" + tablename + "' AND \"SCHEMA_NAME\" = N'" + dbName + "'";

            return db.SqlExecuteScalar<int>(sql) > 0;
        }

        public void SalvarDadosDoSistemaNoServidor(DadosDoAmbiente dadosDoAmbiente)
        {
            RequisicaoDeCriacaoDeDadosDoSistema requisicaoDeCriacaoDeDadosDoSistema = ObterCabecalhoDosDadosDoSistema(dadosDoAmbiente);

            this.ObtencaoDeDadosPadrao(requisicaoDeCriacaoDeDadosDoSistema);

            this.ObtencaoDeDadosPelaExtracao(requisicaoDeCriacaoDeDadosDoSistema);

            // The request is sent only when at least one detail was collected.
            if (!requisicaoDeCriacaoDeDadosDoSistema.Detalhes.IsEmpty())
                SystemDatasRepository.CriarDadosDoSistema(requisicaoDeCriacaoDeDadosDoSistema);
        }

        private RequisicaoDeCriacaoDeDadosDoSistema ObterCabecalhoDosDadosDoSistema(DadosDoAmbiente dadosDoAmbiente)
        {
            // The header copies the environment fields, takes the user name from the current
            // company session and starts an empty Detalhes list for the later steps to fill.
            return new RequisicaoDeCriacaoDeDadosDoSistema
            {
                Produto = dadosDoAmbiente.ProductName,
                HardwareKey = dadosDoAmbiente.HardwareKey,
                VersaoDoAddon = dadosDoAmbiente.AddOnVersion,
                VersaoDoBanco = dadosDoAmbiente.DataBaseVersion,
                VersaoDoSap = dadosDoAmbiente.SapVersion,
                Banco = dadosDoAmbiente.DataBase,
                InstallId = dadosDoAmbiente.InstallNumber,
                SystemId = dadosDoAmbiente.SystemNumber,
                Usuario = this.app.Company.UserName,
                Detalhes = new List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema>()
            };
        }
    }
}
