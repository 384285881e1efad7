/*
 * Reads and creates journal voucher drafts in the connected SAP company. Queries run through the
 * base repository's Executar against the database named by the connected company's CompanyDb,
 * reading the mapped header table and, in one overload, joining it to the line table on batch
 * number. Creation turns the domain object into a nested JSON body, posts it through the Service
 * Layer and waits for the call to finish. It then reuses the four-argument query to recover the
 * new draft's batch number.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.PreLancamentoContabil;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using LinqToDB.Mapping;
using LinqToDB;
using System;
using System.Collections.Generic;
using System.Linq;
using LinqToDB.Data;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.PreLancamentosContabil
{
    public class TodosOsPreLancamentoContabilSapSl : Repositorio<Dominio.Sbo.PreLancamentoContabil.PreLancamentoContabil>, ITodosOsPreLancamentoContabilSap
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IServiceLayerApi _serviceLayerApi;

        public TodosOsPreLancamentoContabilSapSl(IControleDeTransacao controleDeTransacao,
            IEmpresaDoSapConectada empresaDoSapConectada,
            IServiceLayerApi serviceLayerApi)
        : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _serviceLayerApi = serviceLayerApi;
        }

        /// <summary>
        /// Adds no fluent mappings; the header and line tables are obtained through the base
        /// class's ObterTabela.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder) {}

        /// <summary>
        /// Returns the first header whose NumeroLote equals the argument, or the type's default
        /// when none matches.
        /// </summary>
        public Dominio.Sbo.PreLancamentoContabil.PreLancamentoContabil ObterPor(int numeroLote) {
            return Executar(_empresaDoSapConectada.CompanyDb, db => {
                var preLancamentoContabilTabela = ObterTabela(db);
                return preLancamentoContabilTabela.FirstOrDefault(p => p.NumeroLote == numeroLote);
            });
        }

        /// <summary>
        /// Both references must match exactly; the result is an empty list when no header
        /// qualifies.
        /// </summary>
        public List<Dominio.Sbo.PreLancamentoContabil.PreLancamentoContabil> ObterPor(string referencia1, string referencia3) {
            return Executar(_empresaDoSapConectada.CompanyDb, db => {
                var preLancamentoContabilTabela = ObterTabela(db);
                return preLancamentoContabilTabela.Where(p => p.Ref1Lancamento == referencia1 && p.Ref3Lancamento == referencia3).ToList();
            });
        }

        public List<Dominio.Sbo.PreLancamentoContabil.PreLancamentoContabil> ObterPor(string contaContabil, string referencia1, string referencia3, string status) {
            return Executar(_empresaDoSapConectada.CompanyDb, db => {
                var preLancamentoContabilTabela = ObterTabela(db);
                var preLancamentoContabilLinhaTabela = ObterTabela<PreLancamentoContabilLinha>(db);

                // An inner join, so a header comes back once per qualifying line: a draft with two
                // lines on the requested account yields two entries. A line qualifies only if its
                // Referencia1 equals the header's Ref1, which here is referencia1. With
                // referencia1 "A", a line referenced "B" on the same account does not match.
                var consulta = preLancamentoContabilTabela
                    .Join(preLancamentoContabilLinhaTabela, lanc => lanc.NumeroLote, linha => linha.NumeroLote, (lanc, linha) => new {lanc, linha})
                    .Where(h => h.lanc.Ref1Lancamento == referencia1 && h.lanc.Ref3Lancamento == referencia3 && h.lanc.Status == status
                                                              && h.linha.Referencia1 == h.lanc.Ref1Lancamento && h.linha.ContaContabil == contaContabil)
                    .Select(h => h.lanc);

                return consulta.ToList();
            });
        }

        public int Incluir(Dominio.Sbo.PreLancamentoContabil.PreLancamentoContabil preLancamentoContabil) {
            // The body is built before any network call, so a fault in the domain data stops the
            // method before anything is posted.
            var conteudo = ObterJson(preLancamentoContabil);

            var serviceLayer = _serviceLayerApi.ObterServiceLayer(null);
            var request = serviceLayer.Request("JournalVouchersService_Add");
            // Blocks until the post completes, so the lookup below can see the new draft.
            request.PostAsync(conteudo).Wait();

            var linha = preLancamentoContabil.Linhas.FirstOrDefault();
            if (linha == null) return 0;

            // The posting call returns no batch number, so the new draft is found again by the
            // first line's account and reference and the header's Ref3 among open ("O") drafts;
            // an empty line list returns 0 without a lookup.
            var lancamentos = ObterPor(linha.ContaContabil, linha.Referencia, preLancamentoContabil.Ref3Lancamento, "O");
            // The highest matching batch number is taken as the new draft. If batches 40 and 52
            // both match, 52 is returned; with no match the method returns 0.
            var numeroLote = lancamentos.OrderByDescending(p => p.NumeroLote).FirstOrDefault()?.NumeroLote;

            return numeroLote ?? 0;
        }

        /// <summary>
        /// Builds {"JournalVoucher": {"JournalEntry": {header fields, "JournalEntryLines":
        /// [lines]}}}, with every date written as yyyy-MM-dd. The header's VatDate repeats
        /// DataReferencia.
        /// </summary>
        private SimpleJson.JsonObject ObterJson(Dominio.Sbo.PreLancamentoContabil.PreLancamentoContabil preLancamentoContabil) {
            var conteudo = new SimpleJson.JsonObject();
            var jornalVoucher = new SimpleJson.JsonObject();
            var jornalEntry = new SimpleJson.JsonObject();
            var listaLinhasJson = new SimpleJson.JsonArray();

            jornalEntry.AddNew("Reference", preLancamentoContabil.Referencia);
            jornalEntry.AddNew("DueDate", preLancamentoContabil.DataVencimento.ToString("yyyy-MM-dd"));
            jornalEntry.AddNew("TaxDate", preLancamentoContabil.DataLancamento.ToString("yyyy-MM-dd"));
            jornalEntry.AddNew("ReferenceDate", preLancamentoContabil.DataReferencia.ToString("yyyy-MM-dd"));
            jornalEntry.AddNew("VatDate", preLancamentoContabil.DataReferencia.ToString("yyyy-MM-dd"));
            jornalEntry.AddNew("Memo", preLancamentoContabil.Historico);
            jornalEntry.AddNew("Reference3", preLancamentoContabil.Ref3Lancamento);
            jornalEntry.AddNew("ProjectCode", preLancamentoContabil.Projeto);

            // Each line sends DataReferencia as ReferenceDate1, ReferenceDate2 and VatDate, and
            // amounts go out as doubles.
            preLancamentoContabil.Linhas.ForEach(linha => {
                var linhaJson = new SimpleJson.JsonObject();
                linhaJson.AddNew("AccountCode", linha.ContaContabil);
                linhaJson.AddNew("Reference1", linha.Referencia);
                linhaJson.AddNew("LineMemo", linha.Historico);
                linhaJson.AddNew("Debit", Convert.ToDouble(linha.ValorDebito));
                linhaJson.AddNew("Credit", Convert.ToDouble(linha.ValorCredito));
                linhaJson.AddNew("ReferenceDate1", linha.DataReferencia.ToString("yyyy-MM-dd"));
                linhaJson.AddNew("ReferenceDate2", linha.DataReferencia.ToString("yyyy-MM-dd"));
                linhaJson.AddNew("VatDate", linha.DataReferencia.ToString("yyyy-MM-dd"));
                linhaJson.AddNew("DueDate", linha.DataVencimento.ToString("yyyy-MM-dd"));
                linhaJson.AddNew("TaxDate", linha.DataLancamento.ToString("yyyy-MM-dd"));

                // A FilialId of 0 omits BPLID. A line's project is sent only when non-empty, while
                // the header always sends its ProjectCode, even null.
                if (linha.FilialId != 0) linhaJson.AddNew("BPLID", linha.FilialId);
                if (!string.IsNullOrEmpty(linha.Projeto)) linhaJson.AddNew("ProjectCode", linha.Projeto);

                AtribuirCentroDeCustoParaALinhaDoLancamento(linhaJson, linha);

                listaLinhasJson.Add(linhaJson);
            });

            // The lines array is attached even when Linhas is empty, giving an empty
            // JournalEntryLines.
            jornalEntry.Add("JournalEntryLines", listaLinhasJson);
            jornalVoucher.Add("JournalEntry", jornalEntry);
            conteudo.Add("JournalVoucher", jornalVoucher);
            return conteudo;
        }

        /// <summary>
        /// Each of the five cost-center slots is written only when it is not null or whitespace.
        /// For example, CentroDeCusto "  " is omitted while CentroDeCusto2 "CC2" is sent as
        /// CostingCode2. This differs from the project check above, which would still send a
        /// whitespace project.
        /// </summary>
        private void AtribuirCentroDeCustoParaALinhaDoLancamento(SimpleJson.JsonObject linhaJson, PreLancamentoContabilLinha linha) {
            if (!string.IsNullOrWhiteSpace(linha.CentroDeCusto)) linhaJson.AddNew("CostingCode", linha.CentroDeCusto);
            if (!string.IsNullOrWhiteSpace(linha.CentroDeCusto2)) linhaJson.AddNew("CostingCode2", linha.CentroDeCusto2);
            if (!string.IsNullOrWhiteSpace(linha.CentroDeCusto3)) linhaJson.AddNew("CostingCode3", linha.CentroDeCusto3);
            if (!string.IsNullOrWhiteSpace(linha.CentroDeCusto4)) linhaJson.AddNew("CostingCode4", linha.CentroDeCusto4);
            if (!string.IsNullOrWhiteSpace(linha.CentroDeCusto5)) linhaJson.AddNew("CostingCode5", linha.CentroDeCusto5);
        }
    }
}
