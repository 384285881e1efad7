/*
 * Reads SAP Business One journal entries from the company database through LINQ to DB queries and
 * writes them through the Service Layer REST API. Reads run inside the base Executar helpers
 * against the given local company's database, or against the connected company's CompanyDb when
 * none is given. Insert and update both build their request body in ObterJson, which walks the
 * header and each line, passing the new value and a stored copy to AddNew for each field. Every
 * Service Layer call blocks with Wait until the HTTP request finishes, so callers get a
 * synchronous API.
 */
using B1SLayer;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.LancamentosContabil
{
    /// <summary>
    /// Queries journal entries through the repository base and creates, updates and cancels them
    /// through the Service Layer endpoint JournalEntries.
    /// </summary>
    public class TodosOsLancamentoContabilDoSapSl : Repositorio<Dominio.Sbo.LancamentosContabil.LancamentoContabil>,
       ITodosOsLancamentoContabilDoSap, IComCampoDeUsuario
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly ITodosOsLancamentoContabilLinhaDoSap _todosOsLancamentoContabilLinhaDoSap;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly IServiceLayerApi _serviceLayerApi;
        private readonly ITodosSboVersion _todosSboVersion;
        /// <summary>
        /// Table name handed to ComCamposDeUsuarios together with the key column TransId when user
        /// fields are read.
        /// </summary>
        private const string NomeDaTabela = "OJDT";

        public TodosOsLancamentoContabilDoSapSl(IEmpresaDoSapConectada empresaDoSapConectada,
           IControleDeTransacao controleDeTransacao,
           ITodosOsLancamentoContabilLinhaDoSap todosOsLancamentoContabilLinhaDoSap,
           ITodasAsTemplateDeString todasAsTemplateDeString,
           IServiceLayerApi serviceLayerApi,
            ITodosSboVersion todosSboVersion)
           : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _todosOsLancamentoContabilLinhaDoSap = todosOsLancamentoContabilLinhaDoSap;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _serviceLayerApi = serviceLayerApi;
            _todosSboVersion = todosSboVersion;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// Loads one entry header by transaction id, or null when no row matches. Lines are fetched
        /// from the line repository with the same empresaLocal, so they come from the same
        /// database, and only when comLinhas is true and a header was found.
        /// </summary>
        public LancamentoContabil ObterPor(int transacaoId, bool comLinhas = true, EmpresaLocal empresaLocal = null)
        {
            return Executar(empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb,
                db =>
                {
                    var query = ObterTabela<Dominio.Sbo.LancamentosContabil.LancamentoContabil>(db)
                     .Where(s => transacaoId == s.TransacaoId);

                    var lancamento = query.FirstOrDefault();

                    if (!comLinhas || (lancamento == null))
                        return lancamento;

                    var lancamentoLinhas = _todosOsLancamentoContabilLinhaDoSap.ObterPor(transacaoId, empresaLocal);
                    lancamento.Linhas = lancamentoLinhas;

                    return lancamento;
                });
        }

        /// <summary>
        /// Fetches headers for several ids in one query with Contains, and loads no lines. Repeated
        /// ids do not repeat rows, and the result order is whatever the database returns.
        /// </summary>
        public List<LancamentoContabil> ObterPor(List<int> transacaoIds, EmpresaLocal empresaLocal = null)
        {
            return Executar(empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb,
               db =>
               {
                   var query = ObterTabela<LancamentoContabil>(db)
                    .Where(s => transacaoIds.Contains(s.TransacaoId));

                   var lancamentos = query.ToList();

                   return lancamentos;
               });
        }

        /// <summary>
        /// Same query as the list overload, then enriched with user fields. An empty
        /// camposDeUsuario array returns the plain list, while a null array throws at Any.
        /// </summary>
        public List<LancamentoContabil> ObterPorComCampoDeUsuario(List<int> transacaoIds, string[] camposDeUsuario, EmpresaLocal empresaLocal = null)
        {
            return Executar(empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb,
               db =>
               {
                   var query = ObterTabela<LancamentoContabil>(db)
                    .Where(s => transacaoIds.Contains(s.TransacaoId));

                   var lancamentos = query.ToList();

                   if (!camposDeUsuario.Any())
                       return lancamentos;

                   var listaComCampoDeUsuario = new List<LancamentoContabil>();

                   // Calls ComCamposDeUsuarios once per distinct TransacaoId. For example, ids 5,
                   // 7 and 9 give three calls, and the result is concatenated in group order.
                   lancamentos.GroupBy(l => l.TransacaoId)
                    .ToList()
                    .ForEach(g =>
                    {
                        var listaDoGrupo = g.ToList().ComCamposDeUsuarios(db, new[] { "TransId" }, camposDeUsuario, _todasAsTemplateDeString, NomeDaTabela);
                        listaComCampoDeUsuario.AddRange(listaDoGrupo);
                    });

                   return listaComCampoDeUsuario;
               });
        }

        /// <summary>
        /// Builds the body with no stored copy, posts it to JournalEntries and returns the JdtNum
        /// read from the response. Wait wraps any HTTP or deserialization failure in an
        /// AggregateException.
        /// </summary>
        public int Incluir(LancamentoContabil lancamento, EmpresaLocal empresaLocal = null)
        {
            var json = ObterJson(lancamento);

            var serviceLayer = _serviceLayerApi.ObterServiceLayer();

            var request = serviceLayer.Request("JournalEntries");

            var tResult = request.PostAsync<LancamentoContabilSlSap>(json, true);

            tResult.Wait();

            var lancamentoContabilSlSap = tResult.Result;

            return lancamentoContabilSlSap.JdtNum;
        }

        /// <summary>
        /// Builds the Service Layer body. It changes the caller's objects: Historico on the entry,
        /// on each line and on each matched stored line is reassigned through MaxLength, with a
        /// limit of 254 on SAP 10 or later and 50 otherwise.
        /// </summary>
        private SimpleJson.JsonObject ObterJson(LancamentoContabil lancamento, LancamentoContabil lancamentoDb = null, bool ehAtualizacao = false)
        {
            lancamentoDb ??= new LancamentoContabil();

            var json = new SimpleJson.JsonObject();

            var ehSap10OuSuperior = _todosSboVersion.EhSap10OuSuperior();

            var versaoMaximaCampoHistorico = ehSap10OuSuperior ? lancamento.Historico.MaxLength(254) : lancamento.Historico.MaxLength(50);
            lancamento.Historico = versaoMaximaCampoHistorico;

            // TaxDate and VatDate both take DataLancamento, so the header has no separate tax or
            // VAT date.
            json.AddNew("JdtNum", lancamento, lancamentoDb, x => x.TransacaoId);
            json.AddNew("ReferenceDate", lancamento, lancamentoDb, x => x.DataReferencia);
            json.AddNew("Memo", lancamento, lancamentoDb, x => x.Historico);
            json.AddNew("TaxDate", lancamento, lancamentoDb, x => x.DataLancamento);
            json.AddNew("VatDate", lancamento, lancamentoDb, x => x.DataLancamento);
            json.AddNew("DueDate", lancamento, lancamentoDb, x => x.DataVencimento);
            json.AddNew("ProjectCode", lancamento, lancamentoDb, x => x.Projeto);
            json.AddNew("AttachmentEntry", lancamento, lancamentoDb, x => x.AnexoId);

            // AutoVAT is always sent as tNO, on insert and on update alike.
            json.AddNew("AutoVAT", "tNO");

            // Reference and TransactionCode are sent only when non-empty, so a value cleared in
            // the domain object never reaches the request.
            if (!string.IsNullOrEmpty(lancamento.Ref1Lancamento))
                json.AddNew("Reference", lancamento, lancamentoDb, x => x.Ref1Lancamento);

            if (!string.IsNullOrEmpty(lancamento.CodigoTransacao))
                json.AddNew("TransactionCode", lancamento, lancamentoDb, x => x.CodigoTransacao);

            // These fixed flags go only into insert bodies. An update body leaves them out.
            if (!ehAtualizacao)
            {
                json.AddNew("StampTax", "tNO");
                json.AddNew("UseAutoStorno", "tNO");
                json.AddNew("ReportEU", "tNO");
                json.AddNew("Report347", "tNO");
                json.AddNew("BlockDunningLetter", "tNO");
                json.AddNew("AutomaticWT", "tNO");
                json.AddNew("Corisptivi", "tNO");
                json.AddNew("DeferredTax", "tNO");
                json.AddNew("ECDPostingType", "ecdNormal");
            }

            var linhas = new SimpleJson.JsonArray();

            // Counts every line walked, including lines later skipped as empty, so JDTLineId
            // follows the position in sorted order starting at 0. For example, the third sorted
            // line gets JDTLineId 2.
            var line_ID = 0;

            // Lines are sorted by TransacaoId, then LinhaId, and matched to a stored line on both
            // keys. An unmatched line is paired with an empty LancamentoContabilLinha.
            foreach (var lanctoLinha in lancamento.Linhas.OrderBy(c => c.TransacaoId).ThenBy(c => c.LinhaId))
            {
                var lanctoLinhaDb = lancamentoDb.Linhas.FirstOrDefault(c => c.TransacaoId == lanctoLinha.TransacaoId && c.LinhaId == lanctoLinha.LinhaId) ?? new LancamentoContabilLinha();

                // On update, the stored copy's LinhaId is set to -1 before it is passed with
                // Line_ID. This also writes to the matched line inside lancamentoDoBanco.
                if (ehAtualizacao)
                {
                    lanctoLinhaDb.LinhaId = -1;
                }

                var versaoMaximaCampoHistoricoLinha = ehSap10OuSuperior ? lanctoLinha.Historico.MaxLength(254) : lanctoLinha.Historico.MaxLength(50);
                lanctoLinha.Historico = versaoMaximaCampoHistoricoLinha;

                // The stored Historico gets the same limit, so both sides of the LineMemo pair use
                // one length rule.
                var versaoMaximaCampoHistoricoLinhaDb = ehSap10OuSuperior ? lanctoLinhaDb.Historico.MaxLength(254) : lanctoLinhaDb.Historico.MaxLength(50);
                lanctoLinhaDb.Historico = versaoMaximaCampoHistoricoLinhaDb;

                var linha = new SimpleJson.JsonObject();

                linha.AddNew("Line_ID", lanctoLinha, lanctoLinhaDb, x => x.LinhaId);
                linha.AddNew("AccountCode", lanctoLinha, lanctoLinhaDb, x => x.ContaContabil);
                // BPLID is always added from FilialId as a string, with no stored value paired
                // with it.
                linha.AddNew("BPLID", lanctoLinha.FilialId.ToString());
                linha.AddNew("LineMemo", lanctoLinha, lanctoLinhaDb, x => x.Historico);
                linha.AddNew("Debit", lanctoLinha, lanctoLinhaDb, x => x.ValorDebito);
                linha.AddNew("Credit", lanctoLinha, lanctoLinhaDb, x => x.ValorCredito);
                linha.AddNew("DueDate", lanctoLinha, lanctoLinhaDb, x => x.DataVencimento);
                linha.AddNew("ReferenceDate1", lanctoLinha, lanctoLinhaDb, x => x.DataLancamento);
                linha.AddNew("ReferenceDate2", lanctoLinha, lanctoLinhaDb, x => x.DataLancamento);
                linha.AddNew("TaxDate", lanctoLinha, lanctoLinhaDb, x => x.DataLancamento);
                linha.AddNew("VatDate", lanctoLinha, lanctoLinhaDb, x => x.DataLancamento);
                linha.AddNew("ControlAccount", lanctoLinha, lanctoLinhaDb, x => x.ContaContabil);
                linha.AddNew("ShortName", lanctoLinha, lanctoLinhaDb, x => x.ParceiroCodigo);

                linha.AddNew("CostingCode", lanctoLinha, lanctoLinhaDb, x => x.CentroDeCusto);
                linha.AddNew("CostingCode2", lanctoLinha, lanctoLinhaDb, x => x.CentroDeCusto2);
                linha.AddNew("CostingCode3", lanctoLinha, lanctoLinhaDb, x => x.CentroDeCusto3);
                linha.AddNew("CostingCode4", lanctoLinha, lanctoLinhaDb, x => x.CentroDeCusto4);
                linha.AddNew("CostingCode5", lanctoLinha, lanctoLinhaDb, x => x.CentroDeCusto5);

                linha.AddNew("Reference", lanctoLinha, lanctoLinhaDb, x => x.Referencia1);
                linha.AddNew("Reference2", lanctoLinha, lanctoLinhaDb, x => x.Referencia2);
                linha.AddNew("Reference3", lanctoLinha, lanctoLinhaDb, x => x.Referencia3);

                linha.AddNew("ProjectCode", lanctoLinha, lanctoLinhaDb, x => x.Projeto);

                // A cash flow assignment is attached only when ItemDeFormularioPadrao is positive.
                // It links the line position held in line_ID to that item id.
                if (lanctoLinha.ItemDeFormularioPadrao > 0)
                {
                    var cashFlowAssignments = new SimpleJson.JsonArray();
                    var cashFlowAssignments2 = new SimpleJson.JsonObject();
                    cashFlowAssignments2.AddNew("JDTLineId", line_ID);
                    cashFlowAssignments2.AddNew("CashFlowLineItemID", lanctoLinha.ItemDeFormularioPadrao);

                    cashFlowAssignments.Add(cashFlowAssignments2);

                    linha.Add("CashFlowAssignments", cashFlowAssignments);
                }


                // An empty line object is left out of the array, but line_ID still advances below.
                if (linha.Count > 0)
                {
                    linhas.Add(linha);
                }

                line_ID++;
            }

            // JournalEntryLines is omitted entirely when no line produced any field.
            if (linhas.Any())
            {
                json.Add("JournalEntryLines", linhas);
            }

            return json;
        }

        /// <summary>
        /// Sends the update body by PATCH to JournalEntries(id). No response is read, and failures
        /// surface from Wait as an AggregateException.
        /// </summary>
        public void Atualizar(LancamentoContabil lancamento, LancamentoContabil lancamentoDoBanco, EmpresaLocal empresaLocal = null)
        {
            var json = ObterJson(lancamento, lancamentoDoBanco, true);

            var serviceLayer = _serviceLayerApi.ObterServiceLayer();

            var request = serviceLayer.Request($"JournalEntries({lancamento.TransacaoId})");

            var tResult = request.PatchAsync(json);

            tResult.Wait();
        }

        /// <summary>
        /// Posts to the Cancel action of the entry with no body. Like the other writes, it ignores
        /// empresaLocal and uses the Service Layer session from ObterServiceLayer.
        /// </summary>
        public void Cancelar(LancamentoContabil lancamento, EmpresaLocal empresaLocal = null)
        {
            var serviceLayer = _serviceLayerApi.ObterServiceLayer();

            var request = serviceLayer.Request($"JournalEntries({lancamento.TransacaoId})/Cancel");

            var tResult = request.PostAsync();

            tResult.Wait();
        }

        /// <summary>
        /// Returns true when any row's TransacaoEstorno equals the given id. The query always uses
        /// the connected company's CompanyDb.
        /// </summary>
        public bool LancamentoJaCancelado(int trasacaoId)
        {
            return ExecutarComTabela(_empresaDoSapConectada.CompanyDb,
                (tabela) =>
                {
                    var count = tabela.Count(c => c.TransacaoEstorno == trasacaoId);

                    return count > 0;
                });
        }

        public Dictionary<string, object> CamposDeUsuario { get; set; }

        /// <summary>
        /// Response shape for the insert POST. Only JdtNum is read back.
        /// </summary>
        private sealed class LancamentoContabilSlSap
        {
            public int JdtNum { get; set; }
        }
    }
}
