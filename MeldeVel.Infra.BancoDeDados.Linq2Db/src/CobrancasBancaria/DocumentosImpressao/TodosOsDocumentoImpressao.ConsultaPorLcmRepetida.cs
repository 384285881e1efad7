/*
 * Builds a deferred query that yields one print document per accounting entry line, together with
 * the bank slips already produced for it. The slip side comes first: slips of the caller's company
 * are expanded into parcel rows and slip-level rows. The accounting side then joins entry headers,
 * entry lines and partners. The two sides are left-joined so lines with no slip still appear, then
 * grouped per line to total the slip counters. The optional filter is applied last, and nothing
 * runs against the database until the result is enumerated.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao
{
    using System.Linq.Expressions;
    using LinqToDB;

    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
    using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
    using MeldeVel.Dominio.CobrancaBancaria.Empresa;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using System.Collections.Generic;
    using LinqToDB.Linq;
    using MeldeVel.Dominio.Sbo.LancamentosContabil;
    using MeldeVel.Dominio.Parceiros;
    using System;
    using System.Linq;

    public partial class TodosOsDocumentoImpressao : Repositorio<DocumentoImpressao>, ITodosOsDocumentoImpressao
    {
        /// <summary>
        /// Only the BancoDeDados value of empresaLocal is read; it restricts slips to companies
        /// with that value. Every step composes IQueryable expressions on db, so the returned query
        /// is tied to that connection and must be enumerated while it is open.
        /// </summary>
        IQueryable<DocumentoImpressao> ObterQueryDocumentosPorLcm(IEmpresaLocal empresaLocal, DataConnection db, Expression<Func<DocumentoImpressao, bool>> expressaoDeFiltros)
        {
            // Slips whose Status is in this list are excluded before any join, so they never count
            // toward a line's totals.
            var listaStatusCancelado = new List<int> { 12, 5 };
            
            // The slip, company and parcel tables are requested with
            // _bancoDeDadosAddon.BancoDeDados. The accounting and partner tables further down are
            // requested without it.
            var queryBoleto = ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
                .Where(x => !listaStatusCancelado.Contains(x.Status));


            // Several company rows may share the same BancoDeDados; each matching row can
            // duplicate a slip in the inner join that follows.
            var queryEmpresa = ObterTabela<EmpresaLocal>(db, _bancoDeDadosAddon.BancoDeDados)
                .Where(x => x.BancoDeDados == empresaLocal.BancoDeDados);

            // The inner join only filters slips by company; its projection keeps just the slip, so
            // later steps see slip columns only.
            var joinEmpresa = queryBoleto.InnerJoin(queryEmpresa,
                (boleto, empresa) => boleto.EmpresaId == empresa.Codigo,
                (boleto, empresa) => boleto);

            // The union combines one row per slip parcel, keyed by the parcel's document, type and
            // parcel number, with one row per slip, keyed by the slip's own document, type and
            // parcel. Both shapes carry the slip counters and a QuantidadeBoleto of 1. Because
            // Union removes identical rows, a parcel row that equals its slip's own row is counted
            // once.
            var joinEmpresaParcelas = joinEmpresa
                .InnerJoin(ObterTabela<BoletoDeCobrancaParcela>(db, _bancoDeDadosAddon.BancoDeDados), (boleto, boeParcela) => boleto.Codigo == boeParcela.BoletoId,
                           (boleto, boeParcela)
                            => new
                            {
                                Parcela = boeParcela.Parcela,
                                DocumentoId = boeParcela.DocumentoId,
                                TipoDocumento = boeParcela.TipoDocumento,
                                SerialNota = boeParcela.SerialNota,
                                BoletoId = boeParcela.BoletoId,
                                NrImpressao = boleto.NrImpressao,
                                NrBoletoEnviado = boleto.NrBoletoEnviado,
                                DataGeracaoBoleto = boleto.DataGeracaoBoleto,
                                NrEmailEnviado = boleto.NrEmailEnviado,
                                QuantidadeBoleto = 1,
                                DataDeEnvio = boleto.DataDeEnvio
                            })
                .Union(joinEmpresa
                    .Select(boe => new
                    {
                        Parcela = boe.ParcelaId,
                        DocumentoId = boe.DocumentoId,
                        TipoDocumento = boe.TipoDeDocumento,
                        SerialNota = boe.SerialDaNf,
                        BoletoId = boe.Codigo,
                        NrImpressao = boe.NrImpressao,
                        NrBoletoEnviado = boe.NrBoletoEnviado,
                        DataGeracaoBoleto = boe.DataGeracaoBoleto,
                        NrEmailEnviado = boe.NrEmailEnviado,
                        QuantidadeBoleto = 1,
                        DataDeEnvio = boe.DataDeEnvio
                    }));

            // This query is not joined; the CNPJ and CPF projections below use it as a correlated
            // subquery.
            var queryDadosFicaisParceiro = ObterQueryDadosFicaisParceiro(db);

            // Only entry headers whose TipoDocumento equals 30 are read.
            var queryLancamento = ObterTabela<LancamentoContabil>(db)
                .Where(x => x.TipoDocumento == 30);

            var queryLacto = ObterTabela<LancamentoContabilLinha>(db);

            // Lines are matched to their header on both TransacaoId and TipoObjeto. A header
            // produces one row per line, so the result is per line, not per entry.
            var queryLancamentosLinhas = queryLancamento
                .InnerJoin(queryLacto,
                    (lancamento, lactoLinha) => lactoLinha.TransacaoId == lancamento.TransacaoId && lactoLinha.TipoObjeto == lancamento.TipoObjeto,
                    (lancamento, lactoLinha) => new
                    {
                        lancamento = lancamento, 
                        lactoLinha = lactoLinha
                    });

            var parcero = ObterTabela<Parceiro>(db);

            // This is an inner join, so an entry line whose ParceiroCodigo has no Parceiro row is
            // dropped.
            var queryParceiro = queryLancamentosLinhas.InnerJoin(parcero,
                (lancamento, parcerio) => lancamento.lactoLinha.ParceiroCodigo == parcerio.Codigo,
                (lancamento, parcerio) => new
                    {
                        lancamento = lancamento.lancamento,
                        lactoLinha = lancamento.lactoLinha,
                        parcerio = parcerio
                    });

            // Numero, NumeroSerial and NumeroRefCliente all come from the header's Referencia.
            // TotalDaParcela, TotalDocumento and ValorTotalFc all come from the line's
            // SaldoDebito. When the line history is blank after trimming, Observacao falls back to
            // the header history. CNPJ and CPF take the Max over the partner's fiscal rows whose
            // address code trims to empty, which yields a single value when several rows exist.
            var lancto =
                queryParceiro
                .Select(x => new
                {
                    LinhaId = x.lactoLinha.LinhaId,
                    GerarBoleto = 1,
                    TipoObjeto = x.lancamento.TipoObjeto,
                    TransacaoId = x.lancamento.TransacaoId,
                    DataVencimento = x.lactoLinha.DataVencimento,
                    ParceiroCodigo = x.parcerio.Codigo,
                    ParceiroNome = x.parcerio.RazaoSocial,
                    ParceiroFantasia = x.parcerio.NomeFantasia,
                    GrupoParceiro = x.parcerio.Grupo,
                    Status = x.lancamento.Status,
                    EstadoUf = x.parcerio.EstadoUf,
                    DataReferencia = x.lancamento.DataReferencia,
                    DataLancamento = x.lancamento.DataLancamento,
                    FilialCodigo = x.lactoLinha.FilialId,
                    NumeroRefCliente = x.lancamento.Referencia,
                    Numero = x.lancamento.Referencia,
                    NumeroSerial = x.lancamento.Referencia,
                    ParceiroEstado = x.parcerio.EstadoUf,
                    Projeto = x.lancamento.Projeto,
                    TotalDaParcela = x.lactoLinha.SaldoDebito,
                    TotalDocumento = x.lactoLinha.SaldoDebito,
                    ValorTotalFc = x.lactoLinha.SaldoDebito,
                    MoedaCodigo = x.lancamento.MoedaCodigo,
                    Observacao = string.IsNullOrEmpty(x.lactoLinha.Historico.Trim()) ? x.lancamento.Historico : x.lactoLinha.Historico,
                    Ref1Lancamento = x.lactoLinha.Referencia1,
                    ParceiroCnpj = queryDadosFicaisParceiro.Where(c => c.CodigoDoParceiro == x.parcerio.Codigo && string.IsNullOrEmpty(c.CodigoDoEndereco.Trim())).Max(c => c.Cnpj),
                    ParceiroCpf = queryDadosFicaisParceiro.Where(c => c.CodigoDoParceiro == x.parcerio.Codigo && string.IsNullOrEmpty(c.CodigoDoEndereco.Trim())).Max(c => c.Cpf),
                    InformacaoCobranca = x.lactoLinha.InformacaoCobranca,
                    NumeroDaFatura = x.lancamento.NumeroDaFatura,
                });

            // A slip row matches when its DocumentoId, TipoDocumento and Parcela equal the line's
            // TransacaoId, TipoObjeto and LinhaId. The join is left, so an unmatched line survives
            // with an empty slip side; a line matched by several slip rows is repeated once per
            // match.
            var teste = lancto.LeftJoin(joinEmpresaParcelas,
                (docDoSap, boletoDoInt) => docDoSap.TransacaoId == boletoDoInt.DocumentoId && docDoSap.TipoObjeto == boletoDoInt.TipoDocumento && docDoSap.LinhaId == boletoDoInt.Parcela,
                (lancamento, boletoDoInt) => new
                {
                    lancamento = lancamento,
                    boletoDoInt = boletoDoInt
                });

            // The key holds every accounting column, so each group is one entry line with all its
            // slip matches. Within a group, the counters are summed, DataGeracaoBoleto takes the
            // earliest slip and DataDeEnvio the latest. A line with a summed QuantidadeBoleto
            // below 1 gets QuantidadeGerarBoleto 1 and GerarBoleto true. If two slip rows matched,
            // the sum is 2, giving 0 and false. Numero and NumeroSerial parse the same Referencia
            // into an int, while NumeroRefCliente keeps it as is. SaldoDaParcela repeats
            // TotalDaParcela, and SequenciaId is fixed at -1.
            var final = teste
                .GroupBy(x => new
                {
                    x.lancamento.TipoObjeto,
                    x.lancamento.TransacaoId,
                    x.lancamento.LinhaId,
                    x.lancamento.DataVencimento,
                    x.lancamento.ParceiroCodigo,
                    x.lancamento.ParceiroNome,
                    x.lancamento.ParceiroFantasia,
                    x.lancamento.GrupoParceiro,
                    x.lancamento.EstadoUf,
                    x.lancamento.DataReferencia,
                    x.lancamento.DataLancamento,
                    x.lancamento.FilialCodigo,
                    x.lancamento.Status,
                    x.lancamento.NumeroRefCliente,
                    x.lancamento.Numero,
                    x.lancamento.NumeroSerial,
                    x.lancamento.ParceiroEstado,
                    x.lancamento.Projeto,
                    x.lancamento.TotalDaParcela,
                    x.lancamento.TotalDocumento,
                    x.lancamento.ValorTotalFc,
                    x.lancamento.MoedaCodigo,
                    x.lancamento.Observacao,
                    x.lancamento.GerarBoleto,
                    x.lancamento.Ref1Lancamento,
                    x.lancamento.ParceiroCnpj,
                    x.lancamento.ParceiroCpf,
                    x.lancamento.InformacaoCobranca,
                    x.lancamento.NumeroDaFatura
                })
                .Select(doc => new DocumentoImpressao
                {
                    DocumentoTipo = doc.Key.TipoObjeto,
                    DocumentoId = doc.Key.TransacaoId,

                    ParcelaId = doc.Key.LinhaId,
                    QuantidadeDeBoleto = doc.Sum(d => d.boletoDoInt.QuantidadeBoleto),
                    QuantidadeDeBoletoImpresso = doc.Sum(d => d.boletoDoInt.NrImpressao),
                    QuantidadeBoletoEnviado = doc.Sum(b => b.boletoDoInt.NrBoletoEnviado),
                    QuantidadeEmailEnviado = doc.Sum(b=> b.boletoDoInt.NrEmailEnviado),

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
                    QuantidadeGerarBoleto = doc.Sum(d => d.boletoDoInt.QuantidadeBoleto) < 1 ? 1 : 0,
                    GerarBoleto = doc.Sum(d => d.boletoDoInt.QuantidadeBoleto) < 1,
                    DataDeEnvio = doc.Max(b => b.boletoDoInt.DataDeEnvio),
                    Ref1Lancamento = doc.Key.Ref1Lancamento,
                    SequenciaId = -1,
                    ParceiroCnpj = doc.Key.ParceiroCnpj,
                    ParceiroCpf = doc.Key.ParceiroCpf,
                    InformacaoCobranca = doc.Key.InformacaoCobranca,
                    NumeroDaFatura = doc.Key.NumeroDaFatura
                });

            // A null filter returns the grouped query unchanged. Otherwise the filter becomes a
            // Where on DocumentoImpressao, so it can only use the mapped properties set above.
            return expressaoDeFiltros == null ? final : final.Where(expressaoDeFiltros);
        }
    }
}
