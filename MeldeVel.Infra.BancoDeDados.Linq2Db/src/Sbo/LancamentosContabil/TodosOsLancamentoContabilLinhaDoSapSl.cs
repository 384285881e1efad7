using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using System;
using System.Collections.Generic;
using System.Linq;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.LancamentosContabil
{
    public class TodosOsLancamentoContabilLinhaDoSapSl : Repositorio<LancamentoContabilLinha>, ITodosOsLancamentoContabilLinhaDoSap
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private const string NomeDaTabela = "JDT1";

        public TodosOsLancamentoContabilLinhaDoSapSl(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada, ITodasAsTemplateDeString todasAsTemplateDeString) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _todasAsTemplateDeString = todasAsTemplateDeString;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<LancamentoContabilLinha> ObterPor(int transacaoId, EmpresaLocal empresaLocal = null)
        {
            // A null empresaLocal falls back to the connected company's database.
            return Executar(empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb,
                db =>
                {
                    var lancamentos = ObterTabela<LancamentoContabilLinha>(db, null)
                        .TableName(NomeDaTabela)
                        .Where(c => c.TransacaoId.Equals(transacaoId));

                    return lancamentos.ToList();
                });
        }

        public List<LancamentoContabilLinha> ObterPor(List<int> transacaoIds, EmpresaLocal empresaLocal = null)
        {
            return Executar(empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb,
                db =>
                {
                    var lancamentos = ObterTabela<LancamentoContabilLinha>(db, null)
                        .TableName(NomeDaTabela)
                        .Where(c => transacaoIds.Contains(c.TransacaoId));

                    return lancamentos.ToList();
                });
        }

        public LancamentoContabilLinha ObterComCampoDeUsuario(IEmpresaLocal empresaLocal, int transacaoId, int linhaId, params string[] camposDeUsuario)
        {
            return Executar(empresaLocal.BancoDeDados,
                db =>
                {
                    var queryable = ObterTabela<LancamentoContabilLinha>(db, null)
                        .TableName(NomeDaTabela)
                        .Where(c => c.TransacaoId.Equals(transacaoId)
                                    && c.LinhaId.Equals(linhaId));

                    // User-defined fields are loaded after ToList, keyed by the TransId and
                    // Line_ID columns. The key names must stay in the same order as the key
                    // properties.
                    var lancamentos = queryable
                        .ToList()
                        .ComCamposDeUsuarios(db,
                            new[] { "TransId", "Line_ID" },
                            camposDeUsuario,
                            _todasAsTemplateDeString,
                            NomeDaTabela);

                    // Returns null when no line matches the transaction and line.
                    return lancamentos.FirstOrDefault();
                });
        }

        /// <summary>
        /// Unlike ObterPor by transaction, this always reads the connected company's database.
        /// </summary>
        public List<LancamentoContabilLinha> ObterPor(string contaContabil, List<DateTime> datasReferencia, bool semConciliacao = false)
        {
            return Executar(_empresaDoSapConectada.CompanyDb,
                db =>
                {
                    if (!EhHana(db))
                    {
                        // SET DATEFORMAT is T-SQL, so it runs only on non-HANA connections. It
                        // makes the session read date strings as year-month-day whatever the
                        // server language.
                        db.Execute("SET DATEFORMAT YMD;");
                    }

                    // The reference date is filtered on the header, not the line, so the join on
                    // TransacaoId is required. An empty datasReferencia returns no rows.
                    return ((from lanc in ObterTabela<LancamentoContabil>(db, null)
                             join linha in ObterTabela<LancamentoContabilLinha>(db, null) on lanc.TransacaoId equals linha.TransacaoId
                             where datasReferencia.Contains(lanc.DataReferencia)
                                   && (linha.ContaContabil.Equals(contaContabil))
                                   && (semConciliacao == false || linha.ExtratoCodigo <= 0M)
                             select linha)).ToList();
                });
        }

        public List<LancamentoContabilLinha> ObterPor(string contaContabil, List<DateTime> datasReferencia, string[] documentosRef1S, bool semConciliacao = false)
        {
            return Executar(_empresaDoSapConectada.CompanyDb,
                db =>
                {
                    if (!EhHana(db))
                    {
                        db.Execute("SET DATEFORMAT YMD;");
                    }

                    return ((from lanc in ObterTabela<LancamentoContabil>(db, null)
                             join linha in ObterTabela<LancamentoContabilLinha>(db, null) on lanc.TransacaoId equals linha.TransacaoId
                             where (datasReferencia.Contains(lanc.DataReferencia))
                                   && (documentosRef1S.Contains(lanc.Ref1Lancamento))
                                   && (linha.ContaContabil.Equals(contaContabil))
                                   && (semConciliacao == false || linha.ExtratoCodigo <= 0M)
                             select linha)).ToList();
                });
        }
    }
}
