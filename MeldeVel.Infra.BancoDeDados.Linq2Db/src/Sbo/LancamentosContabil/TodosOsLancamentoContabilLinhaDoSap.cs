/*
 * Reads journal-entry lines from the "JDT1" table of a company database, either as raw SQL sent
 * through the SAP company object or as linq2db queries run through the base repository's Executar
 * and ObterTabela. The single-transaction lookup builds a quoted database prefix. When the
 * connection is not HANA, it adds a dot separator and a "with(nolock)" hint before running the
 * text from ObterQueryLinhas. The account lookups join headers to lines. They drop headers whose
 * TransacaoEstorno is positive, and headers whose TransacaoId appears as another header's
 * TransacaoEstorno.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.LancamentosContabil
{
    public class TodosOsLancamentoContabilLinhaDoSap :
        Repositorio<global::MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha>, ITodosOsLancamentoContabilLinhaDoSap
    {
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;

        /// <summary>
        /// Only ObterComCampoDeUsuario reads this field. ObterQueryLinhas writes "JDT1" into its
        /// SQL text on its own, so renaming the table means changing both.
        /// </summary>
        private readonly string _nomeDaTabela = "JDT1";

        public TodosOsLancamentoContabilLinhaDoSap(
            IControleDeTransacao controleDeTransacao,
            IEmpresaDoSapConectada empresaDoSapConectada,
            IUsuarioConectado usuarioConectado,
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados,
            ITodasAsTemplateDeString todasAsTemplateDeString) : base(controleDeTransacao)
        {
            _controleDeTransacao = controleDeTransacao;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _todasAsTemplateDeString = todasAsTemplateDeString;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }
        public List<global::MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha> ObterPor(int transacaoId, EmpresaLocal empresaLocal = null)
        {
            // The transaction control is disposed when the block ends, so the company and the
            // query result are both used inside it.
            using (var controle = _controleDeTransacao.Crie())
            {
                ICompany company = controle.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);
                // The database name comes from empresaLocal when given, otherwise from the
                // connected company's CompanyDB, and is wrapped in double quotes as an identifier.
                string nomeDoBancoDeDados = "\"" + (empresaLocal?.BancoDeDados ?? company.CompanyDB) + "\"";
                string queryFim = " ";

                // Example for a database named DB1: on HANA the FROM clause becomes "DB1"."JDT1",
                // schema then table. Otherwise the extra dot gives "DB1".."JDT1", which is
                // database, default schema, table, followed by the with(nolock) hint.
                if (!_tiposDeConexaoComBancoDeDados.IsHana())
                {
                    nomeDoBancoDeDados += ".";
                    queryFim = " with(nolock) ";
                }

                // transacaoId is an int, so putting it straight into the SQL text only ever adds
                // digits and a possible minus sign.
                string queryLinhas = ObterQueryLinhas(transacaoId, nomeDoBancoDeDados, queryFim);
                return company.SqlExecute<LancamentoContabilLinha>(queryLinhas);
            }
        }

        public List<global::MeldeVel.Dominio.Sbo.LancamentosContabil.LancamentoContabilLinha> ObterPor(List<int> transacaoIds, EmpresaLocal empresaLocal = null)
        {
            // Unlike the single-id overload, the fallback here is _empresaDoSapConectada.CompanyDb
            // rather than the company object's CompanyDB. The id list is passed as a predicate to
            // the base ObterPor.
            return ObterPor(
                empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb,
                s => transacaoIds.Contains(s.TransacaoId));
        }

        public LancamentoContabilLinha ObterComCampoDeUsuario(IEmpresaLocal empresaLocal,
            int transacaoId,
            int linhaId,
            params string[] camposDeUsuario)
        {
            // empresaLocal is dereferenced without a null check, so here it is required, unlike
            // the optional parameter of the ObterPor overloads.
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var nomeDaTabela = _nomeDaTabela;
                // TableName points the mapped entity at JDT1 explicitly, and the same name is
                // handed to the user-field helper below.
                var queryLinha = ObterTabela<LancamentoContabilLinha>(db).TableName(nomeDaTabela);

                // The line is fetched first. ComCamposDeUsuarios then receives the key columns
                // TransId and Line_ID together with the requested field names, so it can match the
                // user-field values to this row.
                var linhas = queryLinha
                    .Where(c => c.TransacaoId == transacaoId && c.LinhaId == linhaId)
                    .ToList()
                    .ComCamposDeUsuarios(db,
                        new[] { "TransId", "Line_ID" },
                        camposDeUsuario,
                        _todasAsTemplateDeString,
                        nomeDaTabela);

                // The transaction and line pair picks at most one row, and the method returns null
                // when nothing matches.
                var linha = linhas.FirstOrDefault();
                return linha;
            });
        }

        public List<LancamentoContabilLinha> ObterPor(string contaContabil, List<DateTime> datasReferencia, bool semConciliacao = false)
        {
            return Executar(_empresaDoSapConectada.CompanyDb, db =>
            {
                // SQL Server needs this session setting so date values compare as year-month-day.
                // HANA gets no equivalent statement.
                if (!EhHana(db))
                {
                    db.Execute("SET DATEFORMAT YMD;");
                }

                var queryLcm = ObterTabela<LancamentoContabil>(db);
                var queryLinha = ObterTabela<LancamentoContabilLinha>(db);

                // The lines are joined to their headers on TransacaoId and filtered by reference
                // date and account. The Count subquery runs on the server and drops any header
                // that another header names as its TransacaoEstorno. When semConciliacao is false,
                // that last condition is true for every line. When it is true, a line with
                // ExtratoCodigo 7 is excluded and one with 0 is kept.
                var queryLinhaJoinLcm = queryLcm
                    .Join(queryLinha,
                        lanc => lanc.TransacaoId,
                        linha => linha.TransacaoId,
                        (lanc, linha) => new
                        {
                            lanc, linha
                        })
                    .Where(h =>
                        datasReferencia.Contains(h.lanc.DataReferencia) &&
                        h.linha.ContaContabil == contaContabil &&
                        ((h.lanc.TransacaoEstorno == null) || h.lanc.TransacaoEstorno <= 0) &&
                        queryLcm.Count(x => x.TransacaoEstorno == h.lanc.TransacaoId) <= 0 &&
                        ((!semConciliacao) || h.linha.ExtratoCodigo <= 0))
                    .Select(h => h.linha);

                // ToList runs the query inside the Executar callback, while the connection that
                // received SET DATEFORMAT is still in use.
                var linhas = queryLinhaJoinLcm.ToList();

                return linhas;
            });
        }

        /// <summary>
        /// Same filter as the overload above, except the header's Ref1Lancamento must also be in
        /// documentosRef1S. An empty array therefore matches no header.
        /// </summary>
        public List<LancamentoContabilLinha> ObterPor(string contaContabil, List<DateTime> datasReferencia,
            string[] documentosRef1S,
            bool semConciliacao = false)
        {
            return Executar(_empresaDoSapConectada.CompanyDb, db =>
            {
                if (!EhHana(db))
                {
                    db.Execute("SET DATEFORMAT YMD;");
                }

                var queryLcm = ObterTabela<LancamentoContabil>(db);
                var queryLinha = ObterTabela<LancamentoContabilLinha>(db);

                var queryLinhaJoinLcm = queryLcm
                    .Join(queryLinha,
                        lanc => lanc.TransacaoId,
                        linha => linha.TransacaoId,
                        (lanc, linha) => new
                        {
                            lanc, linha
                        })
                    .Where(h => datasReferencia.Contains(h.lanc.DataReferencia)
                                && documentosRef1S.Contains(h.lanc.Ref1Lancamento)
                                && h.linha.ContaContabil == contaContabil
                                && ((h.lanc.TransacaoEstorno == null) || h.lanc.TransacaoEstorno <= 0)
                                && queryLcm.Count(x => x.TransacaoEstorno == h.lanc.TransacaoId) <= 0
                                && ((!semConciliacao) || h.linha.ExtratoCodigo <= 0))
                    .Select(h => h.linha);

                var linhas = queryLinhaJoinLcm.ToList();

                return linhas;
            });
        }

        /// <summary>
        /// Each SAP column is aliased to a property name of LancamentoContabilLinha, so SqlExecute
        /// can fill the result objects by name. The withNoLock text sits right after the table
        /// name, where SQL Server expects a table hint.
        /// </summary>
        private static string ObterQueryLinhas(int transacaoId, string companyDbName, string withNoLock)
        {
            string query =
                "SELECT " +
                "\"TransId\" as \"TransacaoId\", " +
                "\"ObjType\" as \"TipoObjeto\", " +
                "\"Line_ID\" as \"LinhaId\", " +
                "\"TransType\" as \"TipoDocumento\", " +
                "\"CreatedBy\" as \"DocumentoId\", " +
                "\"Account\" as \"ContaContabil\", " +
                "\"Debit\" as \"ValorDebito\", " +
                "\"Credit\" as \"ValorCredito\", " +
                "\"BalDueDeb\" as \"SaldoDebito\", " +
                "\"BalDueCred\" as \"SaldoCredito\", " +
                "\"TaxDate\" as \"DataLancamento\"," +
                "\"DueDate\" as \"DataVencimento\", " +
                "\"RefDate\" as \"DataReferencia\", " +
                "\"BaseRef\" as \"Referencia\"," +
                "\"LineMemo\" as \"Historico\"," +
                "\"Project\" as \"Projeto\"," +
                "\"BPLId\" as \"FilialId\"," +
                "\"ProfitCode\" as \"CentroDeCusto\"," +
                "\"OcrCode2\" as \"CentroDeCusto2\"," +
                "\"OcrCode3\" as \"CentroDeCusto3\"," +
                "\"OcrCode4\" as \"CentroDeCusto4\"," +
                "\"OcrCode5\" as \"CentroDeCusto5\"," +
                "\"ExtrMatch\" as \"ExtratoCodigo\"," +
                "\"ShortName\" as \"ParceiroCodigo\"," +
                "\"DebCred\" as \"Natureza\"," +
                "\"ContraAct\" as \"ContaContrapartida\"," +
                "\"SourceLine\" as \"LinhaOrigem\"," +
                "\"Closed\" as \"Fechado\"," +
                "\"LineType\" as \"TipoLinha\"," +
                "\"Ref1\" as \"Referencia1\"," +
                "\"Ref2\" as \"Referencia2\"," +
                "\"Ref3Line\" as \"Referencia3\" " +
                "FROM " + companyDbName + ".\"JDT1\" " + withNoLock + " " +
                $" Where \"TransId\" = {transacaoId} ";
            // The result is a single statement with no terminating semicolon, filtered by TransId
            // only.
            return query;
        }
    }
}
