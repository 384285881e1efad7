/*
 * Builds a deferred LINQ to DB query that turns each line of a ledger entry into a
 * DocumentoImpressao row. Ledger entries are joined to their lines and partners, then left-joined
 * to the bank-slip (boleto) rows that point at the same document and parcel. The result is grouped
 * back to one row per entry line, with slip counts and dates aggregated. The boleto and company
 * tables are read through `_bancoDeDadosAddon.BancoDeDados`, while the ledger and partner tables
 * come from `ObterTabela(db)` without it. Nothing runs until the returned IQueryable is
 * enumerated, and the caller's optional filter is applied last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqToDB;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao;

public partial class TodosOsDocumentoImpressao :Repositorio<DocumentoImpressao>, ITodosOsDocumentoImpressao
{
    /// <summary>
    /// Returns a query rather than results, so `db` must stay open until the caller enumerates it.
    /// `empresaLocal` narrows the boletos to companies whose BancoDeDados equals its BancoDeDados.
    /// `expressaoDeFiltros` may be null.
    /// </summary>
    private IQueryable<DocumentoImpressao> ObterQueryDocumentosPorLcm(IEmpresaLocal empresaLocal, DataConnection db, Expression<Func<DocumentoImpressao, bool>> expressaoDeFiltros)
    {
        // Boletos whose Status is in this list are excluded from both branches of the union below.
        // Because the filter uses a list with `Contains`, LINQ to DB can turn it into an IN
        // condition on Status.
        var listaStatusCancelado = new List<int>
        {
            12,
            5,
        };

        // Gathers every slip-to-parcel link from two sources, each restricted to the same statuses
        // and companies. The first source is the boleto's own parcel, document, type and serial.
        // The second is the extra rows in BoletoDeCobrancaParcela, which take print, send, e-mail
        // and date figures from their parent boleto. Each row counts as `QuantidadeBoleto = 1`.
        // `Union` rather than `Concat` collapses rows that are identical in every column, so a
        // boleto and a parcela row with the same values are counted once.
        var boletosDeCobranca = ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
            .Where(x =>
                !listaStatusCancelado.Contains(x.Status))
            .InnerJoin(
                ObterTabela<EmpresaLocal>(db, _bancoDeDadosAddon.BancoDeDados).Where(x => x.BancoDeDados == empresaLocal.BancoDeDados),
                (boleto, empresa) => boleto.EmpresaId == empresa.Codigo,
                (boleto, empresa) => new
                {
                    Parcela = boleto.ParcelaId,
                    boleto.DocumentoId,
                    TipoDocumento = boleto.TipoDeDocumento,
                    SerialNota = boleto.SerialDaNf,
                    BoletoId = boleto.Codigo,
                    boleto.NrImpressao,
                    boleto.NrBoletoEnviado,
                    boleto.DataGeracaoBoleto,
                    boleto.NrEmailEnviado,
                    QuantidadeBoleto = 1,
                    boleto.DataDeEnvio,
                })
            .Select(boe => boe)
            .Union(ObterTabela<BoletoDeCobrancaParcela>(db, _bancoDeDadosAddon.BancoDeDados)
                .InnerJoin(
                    ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
                        .Where(x =>
                            !listaStatusCancelado.Contains(x.Status))
                        .InnerJoin(
                            ObterTabela<EmpresaLocal>(db, _bancoDeDadosAddon.BancoDeDados).Where(x => x.BancoDeDados == empresaLocal.BancoDeDados),
                            (boleto, empresa) => boleto.EmpresaId == empresa.Codigo,
                            (boleto, empresa) => boleto),
                    (boeParcela, boleto) => boleto.Codigo == boeParcela.BoletoId,
                    (boeParcela, boleto) => new
                    {
                        boeParcela.Parcela,
                        boeParcela.DocumentoId,
                        TipoDocumento = boeParcela.TipoDocumento,
                        SerialNota = boeParcela.SerialNota,
                        BoletoId = boeParcela.BoletoId,
                        boleto.NrImpressao,
                        boleto.NrBoletoEnviado,
                        boleto.DataGeracaoBoleto,
                        boleto.NrEmailEnviado,
                        QuantidadeBoleto = 1,
                        boleto.DataDeEnvio,
                    })
                .Select(boe => boe));

        // Used below only inside correlated subqueries for each partner, to pick the CNPJ and CPF.
        var queryDadosFicaisParceiro = ObterQueryDadosFicaisParceiro(db);

        // Only ledger entries with `TipoDocumento` 30 feed the result; every other entry type is
        // ignored.
        var queryLctoContabil = ObterTabela<LancamentoContabil>(db)
            .Where(x => x.TipoDocumento == 30);

        // Both joins are inner, so an entry with no matching line, or a line whose partner code
        // matches no Parceiro, produces no row. The projection fills related fields from shared
        // sources. Referencia feeds `NumeroRefCliente`, `Numero` and `NumeroSerial`, and
        // SaldoDebito feeds all three totals. `Observacao` takes the line's Historico unless it is
        // empty after trimming, in which case it falls back to the entry header's Historico. CNPJ
        // and CPF are the Max over the partner's tax rows whose address code is blank after
        // trimming.
        var lancamentos = queryLctoContabil
            .InnerJoin(
                ObterTabela<LancamentoContabilLinha>(db),
                (lancamento, lactoLinha) => lactoLinha.TransacaoId == lancamento.TransacaoId && lactoLinha.TipoObjeto == lancamento.TipoObjeto,
                (lancamento, lactoLinha) => new { lancamento, lactoLinha })
            .InnerJoin(
                ObterTabela<Parceiro>(db),
                (lancamento, parcerio) => lancamento.lactoLinha.ParceiroCodigo == parcerio.Codigo,
                (lancamento, parcerio) => new { lancamento.lancamento ,lancamento.lactoLinha, parcerio})
            .Select(lancto => new
            {
                lancto.lactoLinha.LinhaId,
                GerarBoleto = 1,
                lancto.lancamento.TipoObjeto,
                lancto.lancamento.TransacaoId,
                lancto.lactoLinha.DataVencimento,
                ParceiroCodigo = lancto.parcerio.Codigo,
                ParceiroNome = lancto.parcerio.RazaoSocial,
                ParceiroFantasia = lancto.parcerio.NomeFantasia,
                GrupoParceiro = lancto.parcerio.Grupo,
                Status = lancto.lancamento.Status,
                EstadoUf = lancto.parcerio.EstadoUf,
                lancto.lancamento.DataReferencia,
                lancto.lancamento.DataLancamento,
                FilialCodigo = lancto.lactoLinha.FilialId,
                NumeroRefCliente = lancto.lancamento.Referencia,
                Numero = lancto.lancamento.Referencia,
                NumeroSerial = lancto.lancamento.Referencia,
                ParceiroEstado = lancto.parcerio.EstadoUf,
                Projeto = lancto.lancamento.Projeto,
                TotalDaParcela = lancto.lactoLinha.SaldoDebito,
                TotalDocumento = lancto.lactoLinha.SaldoDebito,
                ValorTotalFc = lancto.lactoLinha.SaldoDebito,
                MoedaCodigo = lancto.lancamento.MoedaCodigo,
                Observacao = string.IsNullOrEmpty(lancto.lactoLinha.Historico.Trim()) ? lancto.lancamento.Historico : lancto.lactoLinha.Historico,
                Ref1Lancamento = lancto.lactoLinha.Referencia1,
                ParceiroCnpj = queryDadosFicaisParceiro.Where(c => c.CodigoDoParceiro == lancto.parcerio.Codigo && string.IsNullOrEmpty(c.CodigoDoEndereco.Trim())).Max(c => c.Cnpj),
                ParceiroCpf = queryDadosFicaisParceiro.Where(c => c.CodigoDoParceiro == lancto.parcerio.Codigo && string.IsNullOrEmpty(c.CodigoDoEndereco.Trim())).Max(c => c.Cpf),
                lancto.lactoLinha.InformacaoCobranca,
                lancto.lancamento.NumeroDaFatura
            });


        // Matches slips to entry lines on transaction id, object type and line id. Being a left
        // join, it keeps lines that have no slip. A line matched by two slip rows comes out twice,
        // which is why the next step regroups the rows.
        var pesquisaComUnion = lancamentos
            .LeftJoin(
                boletosDeCobranca,
                (docDoSap, boletoDoInt) => docDoSap.TransacaoId == boletoDoInt.DocumentoId
                                           && docDoSap.TipoObjeto == boletoDoInt.TipoDocumento
                                           && docDoSap.LinhaId == boletoDoInt.Parcela,
                (docDoSap, boletoDoInt) => new
                {
                    lancamento = docDoSap,
                    boletoDoInt
                });

        // Grouping on every entry column restores one row per entry line, and the Sum, Min and Max
        // calls then aggregate the matched slips. For example, a line with two matching slip rows
        // gets `QuantidadeDeBoleto` 2, `GerarBoleto` false and `QuantidadeGerarBoleto` 0. A line
        // with one matching row gets a sum of 1, which still gives false and 0.
        // `DataGeracaoBoleto` keeps the earliest generation date and `DataDeEnvio` the latest send
        // date. `SequenciaId` is always -1. `Numero` and `NumeroSerial` convert the entry
        // Referencia to int. `SaldoDaParcela` simply repeats `TotalDaParcela`.
        var queryDoc = pesquisaComUnion
            .GroupBy(g =>
                new
                {
                    g.lancamento.TipoObjeto,
                    g.lancamento.TransacaoId,
                    g.lancamento.LinhaId,
                    g.lancamento.DataVencimento,
                    g.lancamento.ParceiroCodigo,
                    g.lancamento.ParceiroNome,
                    g.lancamento.ParceiroFantasia,
                    g.lancamento.GrupoParceiro,
                    g.lancamento.EstadoUf,
                    g.lancamento.DataReferencia,
                    g.lancamento.DataLancamento,
                    g.lancamento.FilialCodigo,
                    g.lancamento.Status,
                    g.lancamento.NumeroRefCliente,
                    g.lancamento.Numero,
                    g.lancamento.NumeroSerial,
                    g.lancamento.ParceiroEstado,
                    g.lancamento.Projeto,
                    g.lancamento.TotalDaParcela,
                    g.lancamento.TotalDocumento,
                    g.lancamento.ValorTotalFc,
                    g.lancamento.MoedaCodigo,
                    g.lancamento.Observacao,
                    g.lancamento.GerarBoleto,
                    g.lancamento.Ref1Lancamento,
                    g.lancamento.ParceiroCnpj,
                    g.lancamento.ParceiroCpf,
                    g.lancamento.InformacaoCobranca,
                    g.lancamento.NumeroDaFatura
                })
            .Select(doc => new DocumentoImpressao
            {
                DocumentoTipo = doc.Key.TipoObjeto,
                DocumentoId = doc.Key.TransacaoId,
                ParcelaId = doc.Key.LinhaId,
                SequenciaId = -1,
                QuantidadeDeBoleto = doc.Sum(d => d.boletoDoInt.QuantidadeBoleto),
                QuantidadeDeBoletoImpresso = doc.Sum(d => d.boletoDoInt.NrImpressao),
                QuantidadeBoletoEnviado = doc.Sum(b => b.boletoDoInt.NrBoletoEnviado),
                QuantidadeEmailEnviado = doc.Sum(b => b.boletoDoInt.NrEmailEnviado),
                DataVencimento = doc.Key.DataVencimento,
                ParceiroCodigo = doc.Key.ParceiroCodigo,
                ParceiroNome = doc.Key.ParceiroNome,
                ParceiroFantasia = doc.Key.ParceiroFantasia,
                ParceiroCnpj = doc.Key.ParceiroCnpj,
                ParceiroCpf = doc.Key.ParceiroCpf,
                GrupoDoParceiro = doc.Key.GrupoParceiro,
                InformacaoCobranca = doc.Key.InformacaoCobranca,
                EstadoUf = doc.Key.EstadoUf,
                DataDoDocumento = doc.Key.DataReferencia,
                DataLancamento = doc.Key.DataLancamento,
                DataGeracaoBoleto = doc.Min(d => d.boletoDoInt.DataGeracaoBoleto),
                FilialCodigo = doc.Key.FilialCodigo,
                Status = doc.Key.Status,
                NumeroRefCliente = doc.Key.NumeroRefCliente,
                Numero = Convert.ToInt32(doc.Key.Numero),
                NumeroSerial = Convert.ToInt32(doc.Key.NumeroSerial),
                ParceiroEstado = doc.Key.EstadoUf,
                Projeto = doc.Key.Projeto,
                NumeroDaFatura = doc.Key.NumeroDaFatura,
                TotalDaParcela = doc.Key.TotalDaParcela,
                TotalDocumento = doc.Key.TotalDocumento,
                SaldoDaParcela = doc.Key.TotalDaParcela,
                ValorTotalFc = doc.Key.ValorTotalFc,
                MoedaCodigo = doc.Key.MoedaCodigo,
                Observacao = doc.Key.Observacao,
                QuantidadeGerarBoleto = doc.Sum(d => d.boletoDoInt.QuantidadeBoleto) < 1? 1 : 0,
                GerarBoleto = doc.Sum(d => d.boletoDoInt.QuantidadeBoleto) < 1,
                DataDeEnvio = doc.Max(b => b.boletoDoInt.DataDeEnvio),
                Ref1Lancamento = doc.Key.Ref1Lancamento
            });

        // The filter runs after projection and grouping, so it must be written against
        // DocumentoImpressao properties, including the aggregated ones such as `GerarBoleto`. With
        // a null filter the full query is returned unfiltered.
        return expressaoDeFiltros == null
            ? queryDoc
            : queryDoc.Where(expressaoDeFiltros);
    }
}
