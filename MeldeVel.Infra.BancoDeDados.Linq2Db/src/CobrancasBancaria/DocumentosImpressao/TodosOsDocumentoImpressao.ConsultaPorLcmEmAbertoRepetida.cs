/*
 * Builds a deferred LINQ to DB query that returns one DocumentoImpressao for each open line of a
 * journal entry whose partner is a client, along with counters for the boletos already linked to
 * that line. Non-cancelled boletos of the caller's local company are projected in two ways,
 * directly and through their BoletoDeCobrancaParcela rows, and the two are merged with Union.
 * Journal entries of the selected document types are joined to their lines that have a nonzero
 * balance and to client partners. The result is left-joined to the boleto view, grouped per line
 * and aggregated. The optional filter is applied last, and nothing runs until the caller
 * enumerates.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using static LinqToDB.Sql;
using static LinqToDB.LinqExtensions;
using System.Diagnostics.CodeAnalysis;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao
{
    public partial class TodosOsDocumentoImpressao : Repositorio<Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao>, ITodosOsDocumentoImpressao
    {

        /// <summary>
        /// The query is composed but not executed here. If expressaoDeFiltros is null, the
        /// unfiltered query is returned.
        /// </summary>
        private IQueryable<DocumentoImpressao> ObterQueryDocumentosPorLcmEmAberto(IEmpresaLocal empresaLocal, DataConnection db, Expression<Func<DocumentoImpressao, bool>> expressaoDeFiltros)
        {
            // Only entries whose TipoDocumento is in this list are used. The list is captured in
            // the expression tree and sent to SQL as a set of values to match.
            List<int> objetosLancamentoContabilManual = new List<int> { 30, 24 };
            // A boleto whose Status, cast to int, is in this list is excluded from both boleto
            // views below. It therefore never counts as generated, printed or sent.
            var listaStatusCancelado = new List<int> { 12, 5 };
            var boletos = ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados).Where(x => !listaStatusCancelado.Contains((int)x.Status));

            // Keeps only the company whose BancoDeDados matches the caller's, so boletos of other
            // companies are dropped by the inner joins below.
            var emprLocal = ObterTabela<EmpresaLocal>(db, _bancoDeDadosAddon.BancoDeDados).Where(x => x.BancoDeDados == empresaLocal.BancoDeDados);
            // Projects each boleto by its own parcel and document keys. QuantidadeBoleto is fixed
            // at 1 so a later Sum counts matching boletos. This shape must match the parcel
            // projection member for member, in name, order and type, or the Union below cannot be
            // built.
            var documentViewBoletos = boletos.InnerJoin(emprLocal,
                (boleto, empresa) => boleto.EmpresaId == empresa.Codigo,
                (boe, empresa) => new
                {
                    Parcela = boe.ParcelaId,
                    boe.DocumentoId,
                    TipoDocumento = boe.TipoDeDocumento,
                    SerialNota = boe.SerialDaNf,
                    BoletoId = boe.Codigo,
                    boe.NrImpressao,
                    boe.NrBoletoEnviado,
                    boe.DataGeracaoBoleto,
                    boe.NrEmailEnviado,
                    QuantidadeBoleto = 1,
                    boe.DataDeEnvio
                }).Select(boe => boe);

            // Keeps the same filtered boletos as entities so their counters can be copied onto
            // each of their parcel rows.
            var documentViewBoletosImpreso = boletos.InnerJoin(emprLocal,
                (boleto, empresa) => boleto.EmpresaId == empresa.Codigo,
                (boe, empresa) => boe);

            var boeParcel = ObterTabela<BoletoDeCobrancaParcela>(db, _bancoDeDadosAddon.BancoDeDados);
            // Produces one row per parcel row of a boleto, with the parcel's keys but the boleto's
            // counters, so one boleto can match several journal lines. After the Union, a boleto
            // matches a line either through its own key or through any parcel it lists. Union
            // removes rows that are identical in every column, so such duplicates are counted only
            // once.
            var documentViewParcelas = documentViewBoletosImpreso.InnerJoin(boeParcel,
                (boleto, boeParcela) => boleto.Codigo == boeParcela.BoletoId,
                (boe, parcela) => new
                {
                    parcela.Parcela,
                    parcela.DocumentoId,
                    parcela.TipoDocumento,
                    parcela.SerialNota,
                    parcela.BoletoId,
                    boe.NrImpressao,
                    boe.NrBoletoEnviado,
                    boe.DataGeracaoBoleto,
                    boe.NrEmailEnviado,
                    QuantidadeBoleto = 1,
                    boe.DataDeEnvio
                }).Select(boe => boe).Union(documentViewBoletos);
            //logica Parceiros
            var listaObjetosLancamentoContabil = ObterTabela<LancamentoContabil>(db);
            // Restricts journal entries to the document types listed in
            // objetosLancamentoContabilManual.
            var queryLancamentosContabeis = listaObjetosLancamentoContabil.Where(x => objetosLancamentoContabilManual.Contains(x.TipoDocumento));
            var tabelaLancamentoContabilLinha = ObterTabela<LancamentoContabilLinha>(db);
            // Pairs each entry with its lines on both transaction id and object type. Lines where
            // both SaldoCredito and SaldoDebito are zero are dropped, so only lines with an open
            // balance remain.
            var lanctoLinhaView = queryLancamentosContabeis.InnerJoin(tabelaLancamentoContabilLinha,
                (lancamento, lactoLinha) => lactoLinha.TransacaoId == lancamento.TransacaoId
                && lactoLinha.TipoObjeto == lancamento.TipoObjeto,
                 (lancamento, lactoLinha) => new { lancamento, lactoLinha }).Where(c => (c.lactoLinha.SaldoCredito != 0 || c.lactoLinha.SaldoDebito != 0));

            // Kept as a query and not executed, so the CNPJ and CPF lookups below become
            // correlated subqueries.
            var queryDadosFicaisParceiro = ObterQueryDadosFicaisParceiro(db);

            var tabelaParceiro = ObterTabela<Parceiro>(db);
            // Keeps only lines whose partner has the type code of a Parceiro set to
            // TipoDeParceiro.Cliente. The code is read from that instance rather than written as a
            // literal.
            var queryDadosParceriosWithLinha = lanctoLinhaView.InnerJoin(tabelaParceiro,
                (lancamento, parcerio) => lancamento.lactoLinha.ParceiroCodigo == parcerio.Codigo,
                (lancamento, parcerio) => new { lancamento = lancamento.lancamento, lactoLinha = lancamento.lactoLinha, parcerio })
                .Where(p => p.parcerio.CodigoDoTipoDeParceiro == new Parceiro { TipoDeParceiro = TipoDeParceiro.Cliente }.CodigoDoTipoDeParceiro);


            // Flattens each open line into a single row. Amounts are signed: a positive debit
            // balance is used as is, otherwise the credit balance is negated. For example, debit
            // 80 gives 80, while debit 0 and credit 150 gives -150. Observacao falls back to the
            // entry's Historico when the line's Historico is blank. CNPJ and CPF take the Max over
            // the partner's fiscal rows with a blank address code, giving one value per partner.
            // NumeroRefCliente, Numero and NumeroSerial all come from Referencia.
            var docDoSap1 = queryDadosParceriosWithLinha.Select(lancto => new
            {
                lancto.lactoLinha.SaldoCredito,

                lancto.lactoLinha.LinhaId,

                lancto.lancamento.TipoObjeto,

                lancto.lancamento.TransacaoId,

                lancto.lactoLinha.DataVencimento,

                ParceiroCodigo = lancto.parcerio.Codigo,

                ParceiroNome = lancto.parcerio.RazaoSocial,

                ParceiroFantasia = lancto.parcerio.NomeFantasia,

                GrupoParceiro = lancto.parcerio.Grupo,

                lancto.lancamento.Status,

                lancto.parcerio.EstadoUf,

                lancto.lancamento.DataReferencia,

                lancto.lancamento.DataLancamento,

                FilialCodigo = lancto.lactoLinha.FilialId,

                NumeroRefCliente = lancto.lancamento.Referencia,

                Numero = lancto.lancamento.Referencia,

                NumeroSerial = lancto.lancamento.Referencia,

                ParceiroEstado = lancto.parcerio.EstadoUf,

                lancto.lancamento.Projeto,

                TotalDaParcela = (lancto.lactoLinha.SaldoDebito > 0 ? (lancto.lactoLinha.SaldoDebito) : (lancto.lactoLinha.SaldoCredito * -1)),

                TotalDocumento = (lancto.lactoLinha.SaldoDebito > 0 ? (lancto.lactoLinha.SaldoDebito) : (lancto.lactoLinha.SaldoCredito * -1)),

                ValorTotalFc = (lancto.lactoLinha.SaldoDebito > 0 ? (lancto.lactoLinha.SaldoDebito) : (lancto.lactoLinha.SaldoCredito * -1)),

                lancto.lancamento.MoedaCodigo,

                Observacao = string.IsNullOrEmpty(lancto.lactoLinha.Historico.Trim()) ? lancto.lancamento.Historico : lancto.lactoLinha.Historico,

                Ref1Lancamento = lancto.lactoLinha.Referencia1,

                ParceiroCnpj = queryDadosFicaisParceiro.Where(c => c.CodigoDoParceiro == lancto.parcerio.Codigo && string.IsNullOrEmpty(c.CodigoDoEndereco.Trim())).Max(c => c.Cnpj),

                ParceiroCpf = queryDadosFicaisParceiro.Where(c => c.CodigoDoParceiro == lancto.parcerio.Codigo && string.IsNullOrEmpty(c.CodigoDoEndereco.Trim())).Max(c => c.Cpf),

                lancto.lactoLinha.InformacaoCobranca,

                lancto.lancamento.NumeroDaFatura,

                lancto.lancamento.TipoDocumento
            });

            // A left join, so open lines with no boleto still appear with boletoDoInt empty. A
            // match needs TransacaoId, TipoObjeto and LinhaId to equal the boleto row's
            // DocumentoId, TipoDocumento and Parcela.
            var boletoDoSap = docDoSap1.LeftJoin(documentViewParcelas,
                (docDoSap, boletoDoInt) => docDoSap.TransacaoId == boletoDoInt.DocumentoId && docDoSap.TipoObjeto == boletoDoInt.TipoDocumento && docDoSap.LinhaId == boletoDoInt.Parcela,
                (lancamento, boletoDoInt) => new { lancamento, boletoDoInt });

            // Grouping by every line column collapses the boleto rows of one line into a single
            // document. The Sums then count boletos and add up their print, send and email
            // counters. DataGeracaoBoleto takes the earliest date and DataDeEnvio the latest. A
            // line with no boleto sums to null, which ?? 0 turns into 0, so it gets GerarBoleto
            // true and QuantidadeGerarBoleto 1. A line with two boletos sums to 2 and gets false
            // and 0. SaldoDaParcela repeats TotalDaParcela, and SequenciaId is always -1.
            var join = boletoDoSap.GroupBy(docImpressao => new
            {
                docImpressao.lancamento.TipoObjeto,
                docImpressao.lancamento.TransacaoId,
                docImpressao.lancamento.LinhaId,
                docImpressao.lancamento.DataVencimento,
                docImpressao.lancamento.ParceiroCodigo,
                docImpressao.lancamento.ParceiroNome,
                docImpressao.lancamento.ParceiroFantasia,
                docImpressao.lancamento.GrupoParceiro,
                docImpressao.lancamento.EstadoUf,
                docImpressao.lancamento.DataReferencia,
                docImpressao.lancamento.DataLancamento,
                docImpressao.lancamento.FilialCodigo,
                docImpressao.lancamento.Status,
                docImpressao.lancamento.NumeroRefCliente,
                docImpressao.lancamento.Numero,
                docImpressao.lancamento.NumeroSerial,
                docImpressao.lancamento.ParceiroEstado,
                docImpressao.lancamento.Projeto,
                docImpressao.lancamento.TotalDaParcela,
                docImpressao.lancamento.TotalDocumento,
                docImpressao.lancamento.ValorTotalFc,
                docImpressao.lancamento.MoedaCodigo,
                docImpressao.lancamento.Observacao,
                docImpressao.lancamento.Ref1Lancamento,
                docImpressao.lancamento.SaldoCredito,
                docImpressao.lancamento.ParceiroCnpj,
                docImpressao.lancamento.ParceiroCpf,
                docImpressao.lancamento.InformacaoCobranca,
                docImpressao.lancamento.NumeroDaFatura,
                docImpressao.lancamento.TipoDocumento
            }).Select(doc => new DocumentoImpressao()
            {
                DocumentoTipo = doc.Key.TipoObjeto,

                DocumentoId = doc.Key.TransacaoId,

                ParcelaId = doc.Key.LinhaId,

                QuantidadeDeBoleto = doc.Sum(d => d.boletoDoInt.QuantidadeBoleto),

                QuantidadeDeBoletoImpresso = doc.Sum(d => d.boletoDoInt.NrImpressao),

                QuantidadeBoletoEnviado = doc.Sum(b => b.boletoDoInt.NrBoletoEnviado),

                QuantidadeEmailEnviado = doc.Sum(b => b.boletoDoInt.NrEmailEnviado),

                DataVencimento = doc.Key.DataVencimento,

                ParceiroCodigo = doc.Key.ParceiroCodigo,

                ParceiroNome = doc.Key.ParceiroNome,

                ParceiroFantasia = doc.Key.ParceiroFantasia,

                GrupoDoParceiro = doc.Key.GrupoParceiro,

                EstadoUf = doc.Key.EstadoUf,

                DataDoDocumento = doc.Key.DataReferencia,

                DataLancamento = doc.Key.DataLancamento,

                DataGeracaoBoleto = doc.Min(b => b.boletoDoInt.DataGeracaoBoleto),

                FilialCodigo = doc.Key.FilialCodigo,

                Status = doc.Key.Status,

                NumeroRefCliente = doc.Key.NumeroRefCliente,

                Numero = Convert.ToInt32(doc.Key.Numero),

                NumeroSerial = Convert.ToInt32(doc.Key.NumeroSerial),

                ParceiroEstado = doc.Key.EstadoUf,

                Projeto = doc.Key.Projeto,

                TotalDaParcela = doc.Key.TotalDaParcela,

                TotalDocumento = doc.Key.TotalDocumento,

                SaldoDaParcela = doc.Key.TotalDaParcela,

                ValorTotalFc = doc.Key.ValorTotalFc,

                MoedaCodigo = doc.Key.MoedaCodigo,

                Observacao = doc.Key.Observacao,

                QuantidadeGerarBoleto = (doc.Sum(d => (int?)d.boletoDoInt.QuantidadeBoleto) ?? 0) < 1 ? 1 : 0,

                GerarBoleto = (doc.Sum(d => (int?)d.boletoDoInt.QuantidadeBoleto) ?? 0) < 1,

                DataDeEnvio = doc.Max(b => b.boletoDoInt.DataDeEnvio),

                Ref1Lancamento = doc.Key.Ref1Lancamento,

                SequenciaId = -1,

                ParceiroCnpj = doc.Key.ParceiroCnpj,

                ParceiroCpf = doc.Key.ParceiroCpf,

                InformacaoCobranca = doc.Key.InformacaoCobranca,

                NumeroDaFatura = doc.Key.NumeroDaFatura,

                TipoLancamento = doc.Key.TipoDocumento
            });

            // The filter runs on the final DocumentoImpressao shape, so it can test aggregated
            // properties such as GerarBoleto or QuantidadeDeBoletoImpresso.
            return expressaoDeFiltros == null ? join : join.Where(expressaoDeFiltros);
        }
    }
}
