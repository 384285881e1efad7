/*
 * Gathers company, branch, entity and user-count rows from the connected company database, adds
 * tax ids from an optional extraction service, and sends the combined request through a
 * repository. SalvarDadosDoSistemaNoServidor builds a header from the environment data and runs
 * the default queries. It then runs the extraction step, which flags already collected details
 * whose Cnpj matches an extracted id before appending the extracted ones. Every query is written
 * in bracketed SQL Server form and rewritten by ReplaceForHana when the connection is HANA. The
 * same connection also serves the user lookup methods, and Dispose releases the repository created
 * in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using LicenseControlLib.ApiRequests.Models;
using LicenseControlLib.ApiRequests.Repositories;
using LicenseControlLib.DataExtraction;
using LicenseControlLib.Models;
using LicenseControlLib.Repositorio;
using LicenseControlLib.Repositories;

namespace LicenseControlLib.ApiRequests.Services
{
    public class DadosDoSistemaService : IDisposable
    {
        /// <summary>
        /// These constants become the TipoDeDado tag of each detail: the matriz row is tagged OADM,
        /// branch rows OBPL, the user count ContagemDeUsuarios and entity rows Entidade.
        /// </summary>
        private const string OADM = "OADM";
        private const string OBPL = "OBPL";
        private const string OUSR = "OUSR";
        private const string CONTAGEM_DE_USUARIOS = "ContagemDeUsuarios";
        private const string ENTIDADE = "Entidade";
        private const string CNPJ = "CNPJ";
        /// <summary>
        /// Database on SQL Server, or schema on HANA, whose Entidade table ObterDadosDasEntidades
        /// reads; that method checks it exists before querying it.
        /// </summary>
        private const string BASE_DO_TAXONE = "SBO_TaxOne";
        /// <summary>
        /// User codes left out of both the user list and the user count; each is wrapped in single
        /// quotes and joined into an IN list.
        /// </summary>
        private static readonly string[] USUARIOS_IGNORADOS = { "B1i", "Workflow", "Support", "AlertSvc" };

        /// <summary>
        /// {0} and {1} are filled by string Replace, not string.Format, and both get the same
        /// database name; callers append their own WHERE clause. The left join keeps users without
        /// a department, with DEPARTAMENTO null. Quoted aliases survive ReplaceForHana and match
        /// the names DataReaderToUsuarioDoSap reads.
        /// </summary>
        private const string QUERY_USUARIO = @"SELECT 
                            A.[USER_CODE] as ""CODIGODOUSUARIO"",
                            A.[U_NAME] as ""NOMEDOUSUARIO"",
                            A.[SUPERUSER] as ""SUPERUSUARIO"",
                            B.[Name] as ""DEPARTAMENTO""
                        FROM [{0}].[DBO].[OUSR] AS A
                        left join [{1}].[DBO].[OUDP] as B on B.[Code] = A.[Department]";

        /// <summary>
        /// Public and settable after construction; while it is null,
        /// ObterCnpjsPeloServicoDeExtracao returns null and the extraction step adds nothing.
        /// </summary>
        public IDataExtractionService dataExtractionService;
        private readonly DbConnectionString _dbConnectionString;
        private readonly SystemDatasRepository _systemDatasRepository;

        /// <summary>
        /// Reads columns by the aliases of QUERY_USUARIO; the as string casts yield null for DBNull
        /// instead of throwing.
        /// </summary>
        private UsuarioDoSap DataReaderToUsuarioDoSap(IDataReader reader)
        {
            return new UsuarioDoSap
            {
                CodigoDoUsuario = reader["CODIGODOUSUARIO"] as string,
                NomeDoUsuario = reader["NOMEDOUSUARIO"] as string,
                SuperUsuario = reader["SUPERUSUARIO"] as string,
                Departamento = reader["DEPARTAMENTO"] as string,
            };
        }

        public DadosDoSistemaService(DbConnectionString dbConnectionString)
        {
            _dbConnectionString = dbConnectionString;
            // The service creates and owns this repository, and Dispose releases it.
            _systemDatasRepository = new SystemDatasRepository();
        }

        /// <summary>
        /// Shared by the matriz, filiais and entidades queries, so CNPJ, UF and MUNICIPIO must be
        /// selected by each of them. The other four columns are read only when HasColumn reports
        /// them, because each query selects a different name column.
        /// </summary>
        private DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema DataReaderToDetalhesDosDados(IDataReader reader)
        {
            DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema dadosDoSistema =  new DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema
            {
                Cnpj = reader[CNPJ] as string,
                Estado = reader["UF"] as string,
                Municipio = reader["MUNICIPIO"] as string,
            };

            if(reader.HasColumn("COMPANYNAME"))
            {
                dadosDoSistema.CompanyName = reader["COMPANYNAME"] as string;
            }

            if (reader.HasColumn("BRANCHNAME"))
            {
                dadosDoSistema.BranchName = reader["BRANCHNAME"] as string;
            }

            if (reader.HasColumn("RAZAOSOCIAL"))
            {
                dadosDoSistema.RazaoSocial = reader["RAZAOSOCIAL"] as string;
            }

            if (reader.HasColumn("NOMEFANTASIA"))
            {
                dadosDoSistema.NomeFantasia = reader["NOMEFANTASIA"] as string;
            }

            return dadosDoSistema;

        }

        /// <summary>
        /// First drops ".[DBO]", then turns every square bracket into a double quote; for example
        /// [X].[DBO].[OADM] becomes "X"."OADM". The DBO match is case-sensitive, so a lowercase
        /// .[dbo] would be kept.
        /// </summary>
        private string ReplaceForHana(string sql)
        {
            return Regex.Replace(Regex.Replace(sql, "\\.\\[DBO\\]", ""), @"\[|\]", "\"");
        }

        private void ObtencaoDeDadosPelaExtracao(RequisicaoDeCriacaoDeDadosDoSistema requisicaoDeCriacaoDeDadosDoSistema)
        {
            // Null means there is no extraction service; an empty list still passes the check and
            // adds nothing.
            List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> cnpjs = ObterCnpjsPeloServicoDeExtracao();

            if (cnpjs != null)
            {
                // Must run before AddRange so only the details collected by ObtencaoDeDadosPadrao
                // get flagged, not the extracted entries themselves.
                MarcarUtilizacaoDeCnpjPorAddon(requisicaoDeCriacaoDeDadosDoSistema, cnpjs);
                requisicaoDeCriacaoDeDadosDoSistema.Detalhes.AddRange(cnpjs);
            }
        }

        /// <summary>
        /// Adds, in order, the matriz row, branch rows, user count and entity rows. Every query
        /// runs whether or not earlier ones returned rows, and an exception from any of them ends
        /// the whole save.
        /// </summary>
        private void ObtencaoDeDadosPadrao(RequisicaoDeCriacaoDeDadosDoSistema requisicaoDeCriacaoDeDadosDoSistema)
        {
            DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema dadosDaMatriz = ObterDadosDaMatriz();
            List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> dadosDasFiliais = ObterDadosDasFiliais();
            DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema contagemDeUsuarios = ObterContagemDeUsuarios();

            if (dadosDaMatriz != null)
            {
                requisicaoDeCriacaoDeDadosDoSistema.Detalhes.Add(dadosDaMatriz);
            }

            if (dadosDasFiliais.Any())
            {
                requisicaoDeCriacaoDeDadosDoSistema.Detalhes.AddRange(dadosDasFiliais);
            }

            if (contagemDeUsuarios != null)
            {
                requisicaoDeCriacaoDeDadosDoSistema.Detalhes.Add(contagemDeUsuarios);
            }

            List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> dadosDasEntidades = ObterDadosDasEntidades();

            if (dadosDasEntidades.Any())
            {
                requisicaoDeCriacaoDeDadosDoSistema.Detalhes.AddRange(dadosDasEntidades);
            }
        }

        private void MarcarUtilizacaoDeCnpjPorAddon(RequisicaoDeCriacaoDeDadosDoSistema dados, List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> cnpjs)
        {
            // Deferred projection, enumerated again for each detail. Details without a Cnpj, such
            // as the user count, carry null and match only if an extracted id is also null.
            var somenteCnpjs = cnpjs.Select(x => x.Cnpj);

            dados.Detalhes.ForEach(x => {
                if (somenteCnpjs.Contains(x.Cnpj))
                {
                    x.UsadoPeloAddon = true;
                }
            });
        }

        /// <summary>
        /// Each fiscal id becomes a detail tagged CNPJ with only Cnpj set. Returns null rather than
        /// an empty list when no service is set.
        /// </summary>
        public List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> ObterCnpjsPeloServicoDeExtracao()
        {

            if (dataExtractionService != null)
            {
                return dataExtractionService.GetFiscalIds()
                    .Select(taxCode => new DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema {
                        TipoDeDado = CNPJ,
                        Cnpj = taxCode
                    }).ToList();
            }

            return null;
        }

        /// <summary>
        /// Counts rows in that database's sys.tables with the given name; both names are placed
        /// directly into the SQL text.
        /// </summary>
        private bool TableExistSql(string dbName, string tablename)
        {
            return SqlDialect.ExecuteScalar<int>($"SELECT COUNT(*) FROM [{dbName}].[SYS].[TABLES] WHERE NAME = N'{tablename}'", _dbConnectionString) > 0;
        }

        /// <summary>
        /// HANA counterpart that matches on both table and schema name; HANA's COUNT(*) is read as
        /// long, hence ExecuteScalar&lt;long&gt;.
        /// </summary>
        private bool TableExistHana(string dbName, string tablename)
        {
            return SqlDialect.ExecuteScalar<long>($"SELECT COUNT(*) FROM \"SYS\".\"TABLES\" WHERE \"TABLE_NAME\" = N'{tablename}' AND \"SCHEMA_NAME\" = N'{dbName}'", _dbConnectionString) > 0;
        }

        /// <summary>
        /// The extraction step must follow the default step, since its marking only sees details
        /// already in the list. Nothing is sent when no detail was collected.
        /// </summary>
        public void SalvarDadosDoSistemaNoServidor(DadosDoAmbiente dadosDoAmbiente)
        {
            RequisicaoDeCriacaoDeDadosDoSistema dadosDoSistema = ObterCabecalhoDosDadosDoSistema(dadosDoAmbiente);
            ObtencaoDeDadosPadrao(dadosDoSistema);
            ObtencaoDeDadosPelaExtracao(dadosDoSistema);

            if (dadosDoSistema.Detalhes.Any())
            {
                _systemDatasRepository.CriarDadosDoSistema(dadosDoSistema);
            }
        }

        /// <summary>
        /// Detalhes starts as an empty list so the later Add and AddRange calls never meet null.
        /// </summary>
        private RequisicaoDeCriacaoDeDadosDoSistema ObterCabecalhoDosDadosDoSistema(DadosDoAmbiente dadosDoAmbiente)
        {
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
                Usuario = dadosDoAmbiente.LoggedUser,
                Detalhes = new List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema>()
            };
        }

        /// <summary>
        /// The match is case-insensitive because both sides go through UPPER. Single quotes are
        /// doubled, so O'Neil becomes O''Neil inside the literal. When several rows match, the
        /// first is returned; when none do, an exception naming the code is thrown.
        /// </summary>
        public UsuarioDoSap ObterUsuarioDoSapPor(string userName)
        {
            DbConnectionString dbConnectionString = _dbConnectionString;

            string query = QUERY_USUARIO.Replace("{0}", dbConnectionString.DBName)
                            .Replace("{1}", dbConnectionString.DBName);

            string userNameEscapado = userName?.Replace("'", "''");

            // The leading space separates the WHERE clause from the end of QUERY_USUARIO.
            query += $" WHERE UPPER(A.[USER_CODE]) = UPPER('{userNameEscapado}') ";

            if (dbConnectionString.IsHana())
            {
                query = ReplaceForHana(query);
            }

            var dadosDoUsuario = SqlDialect.Get(
            query: query,
            dbConnectionString: dbConnectionString,
            parser: (reader) => { return DataReaderToUsuarioDoSap(reader); }
            );

            var firstUser = dadosDoUsuario.FirstOrDefault();

            if (firstUser == null)
            {
                throw new Exception($"Não encontrado usuário do SAP com o código [{userName}].");
            }
            else
            {
                return firstUser;
            }
        }

        public List<UsuarioDoSap> ObterUsuariosDoSap()
        {
            var clients = new List<UsuarioDoSap>();

            DbConnectionString dbConnectionString = _dbConnectionString;

            // Yields 'B1i', 'Workflow', 'Support', 'AlertSvc' for the IN list.
            string ignoredUsers = string.Join(", ", USUARIOS_IGNORADOS.Select(x => $"'{x}'"));

            string query = QUERY_USUARIO.Replace("{0}", dbConnectionString.DBName)
                            .Replace("{1}", dbConnectionString.DBName);

            // Besides the ignored codes, this also drops users whose GROUPS is 99.
            // ObterContagemDeUsuarios does not apply that filter, so the count can be larger than
            // this list.
            query += $"WHERE A.[USER_CODE] NOT IN({ignoredUsers}) AND A.[GROUPS] != 99; ";

            if (dbConnectionString.IsHana())
            {
                query = ReplaceForHana(query);
            }

            clients.AddRange(SqlDialect.Get(
            query: query,
            dbConnectionString: dbConnectionString,
            parser: (reader) => { return DataReaderToUsuarioDoSap(reader); }
            ));
            

            return clients;
        }

        /// <summary>
        /// Returns the first row, tagged OADM, or null when nothing comes back. The inner joins
        /// drop the company row when its ADM1 address or OCNT county has no match.
        /// </summary>
        public DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema ObterDadosDaMatriz()
        {
            List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> dadosMatriz = new List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema>();

            DbConnectionString dbConnectionString = _dbConnectionString;

            string query = @$"SELECT TOP 1 
	                    [OADM].[TaxIdNum] as ""CNPJ"", 
	                    [OCNT].[Name] as ""MUNICIPIO"", 
	                    [ADM1].[State] as ""UF"", 
	                    [OADM].[CompnyName] as ""COMPANYNAME""
                        FROM [{dbConnectionString.DBName}].[DBO].[OADM]
	                        INNER JOIN [{dbConnectionString.DBName}].[DBO].[ADM1] ON [ADM1].[Code] = [OADM].[Code] 
	                        INNER JOIN [{dbConnectionString.DBName}].[DBO].[OCNT] ON [OCNT].[Code] = [ADM1].[County];";

            // Both branches make the same call; on HANA the only difference is the rewritten query
            // text.
            if (dbConnectionString.IsHana())
            {
                query = ReplaceForHana(query);
                dadosMatriz.AddRange(SqlDialect.Get(
                    query: query,
                    dbConnectionString: _dbConnectionString,
                    parser: (reader) => { return DataReaderToDetalhesDosDados(reader); }
                ));
            } else
            {
                dadosMatriz.AddRange(SqlDialect.Get(
                    query: query,
                    dbConnectionString: dbConnectionString,
                    parser: (reader) => { return DataReaderToDetalhesDosDados(reader); }
                ));
            }

            dadosMatriz.ForEach(x => x.TipoDeDado = OADM);

            return dadosMatriz.FirstOrDefault();
        }



        /// <summary>
        /// One row per branch whose County matches an OCNT entry; branches without a match are
        /// dropped by the inner join. The result may be empty but is never null.
        /// </summary>
        public List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> ObterDadosDasFiliais()
        {
            List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> dadosFiliais = new List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema>();

            DbConnectionString dbConnectionString = _dbConnectionString;

            string query = $@"SELECT  
	                        [OBPL].[TaxIdNum] as ""CNPJ"", 
	                        [OCNT].[Name] as ""MUNICIPIO"",
	                        [OBPL].[State] as ""UF"", 
	                        [OBPL].[BPLName] as ""BRANCHNAME""
	                        FROM [{dbConnectionString.DBName}].[DBO].[OBPL]
		                        INNER JOIN [{dbConnectionString.DBName}].[DBO].[OCNT] ON [OCNT].[Code] = [OBPL].[County];";

            if (dbConnectionString.IsHana())
            {
                query = ReplaceForHana(query);
                dadosFiliais.AddRange(SqlDialect.Get(
                    query: query,
                    dbConnectionString: _dbConnectionString,
                    parser: (reader) => { return DataReaderToDetalhesDosDados(reader); }
                ));
            } else
            {
                dadosFiliais.AddRange(SqlDialect.Get(
                    query: query,
                    dbConnectionString: dbConnectionString,
                    parser: (reader) => { return DataReaderToDetalhesDosDados(reader); }
                ));
            }

            dadosFiliais.ForEach(x => x.TipoDeDado = OBPL);

            return dadosFiliais;
        }

        /// <summary>
        /// Returns an empty list instead of failing when the external table is missing. On SQL
        /// Server the database check comes first, and the short-circuiting || skips the sys.tables
        /// query for a database that does not exist.
        /// </summary>
        public List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> ObterDadosDasEntidades()
        {
            List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> dadosDasEntidades = new List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> { };

            DbConnectionString dbConnectionString = _dbConnectionString;

            if (dbConnectionString.IsHana() && !TableExistHana(BASE_DO_TAXONE, ENTIDADE))
            {
                return new List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> { };
            }

            if (!dbConnectionString.IsHana() && (!DBExistSql(BASE_DO_TAXONE) || !TableExistSql(BASE_DO_TAXONE, ENTIDADE)))
            {
                return new List<DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema> { };
            }

            // Reads the entity table across databases while joining OCNT from the connected one.
            // Municipio is cast to NVARCHAR to compare as text with OCNT.Code. Rows with an empty
            // or null CNPJ, or belonging to another CompanyDb, are skipped.
            string query = $@"SELECT  
	                        [Entidade].[CNPJ],
	                        [Entidade].[RazaoSocial] as ""RAZAOSOCIAL"",
	                        [Entidade].[NomeFantasia] as ""NOMEFANTASIA"",
	                        [Entidade].[UF],
	                        [OCNT].[Name] as ""MUNICIPIO""
	                        FROM [{BASE_DO_TAXONE}].[DBO].[{ENTIDADE}]
		                        INNER JOIN [{dbConnectionString.DBName}].[DBO].[OCNT] ON [OCNT].[Code] = CAST([{ENTIDADE}].[Municipio] AS NVARCHAR)
		                        WHERE 
			                        [{ENTIDADE}].[CNPJ] IS NOT NULL AND 
			                        [{ENTIDADE}].[CNPJ] != '' AND
			                        [{ENTIDADE}].[CompanyDb] = N'{dbConnectionString.DBName}';";

            if (dbConnectionString.IsHana())
            {
                query = ReplaceForHana(query);
                dadosDasEntidades.AddRange(SqlDialect.Get(
                    query: query,
                    dbConnectionString: _dbConnectionString,
                    parser: (reader) => { return DataReaderToDetalhesDosDados(reader); }
                ));
            } else
            {
                dadosDasEntidades.AddRange(SqlDialect.Get(
                    query: query,
                    dbConnectionString: dbConnectionString,
                    parser: (reader) => { return DataReaderToDetalhesDosDados(reader); }
                ));
            }

            dadosDasEntidades.ForEach(x => x.TipoDeDado = ENTIDADE);

            return dadosDasEntidades;
        }

        /// <summary>
        /// Always returns a detail, even when the count is zero; only the USUARIOS_IGNORADOS codes
        /// are excluded here.
        /// </summary>
        public DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema ObterContagemDeUsuarios()
        {
            DbConnectionString dbConnectionString = _dbConnectionString;

            string ignoredUsers = string.Join(", ", USUARIOS_IGNORADOS.Select(x => $"'{x}'"));

            string query = $"SELECT COUNT(*) as CONTAGEM FROM [{dbConnectionString.DBName}].[DBO].[OUSR] WHERE [OUSR].[USER_CODE] NOT IN ({ignoredUsers});";

            int userCount = 0;

            if (dbConnectionString.IsHana())
            {
                query = ReplaceForHana(query);

                // HANA returns COUNT(*) as long, which is converted to int through its string
                // form; int.Parse throws if the value exceeds int.MaxValue.
                userCount = int.Parse(SqlDialect.ExecuteScalar<long>(query, dbConnectionString).ToString());
            } else
            {
                userCount = SqlDialect.ExecuteScalar<int>(query, dbConnectionString);
            }

            return new DetalhesDaRequisicaoDeCriacaoDeDadosDoSistema
            {
                TipoDeDado = CONTAGEM_DE_USUARIOS,
                ContagemDeUsuarios = userCount
            };
        }

        /// <summary>
        /// Looks the name up in master's sys.databases; used only on the SQL Server path.
        /// </summary>
        private bool DBExistSql(string name)
        {
            DbConnectionString dbConnectionString = _dbConnectionString;
            return SqlDialect.ExecuteScalar<int>(
                            $"SELECT COUNT(*) FROM [MASTER].[SYS].[DATABASES] WHERE NAME = N'{name}'", dbConnectionString) > 0;
        }

        /// <summary>
        /// Only the repository is disposed here; a dataExtractionService assigned from outside is
        /// left as it is.
        /// </summary>
        public void Dispose()
        {
            _systemDatasRepository.Dispose();
        }
    }
}
