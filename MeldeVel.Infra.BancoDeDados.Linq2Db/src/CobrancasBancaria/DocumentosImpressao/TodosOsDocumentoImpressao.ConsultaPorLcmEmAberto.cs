/*
 * Builds, without executing it, the query that lists the open lines of manual accounting entries
 * for printing, with their slip counts. Slips not cancelled or awaiting cancellation, from the
 * companies in the current company's database, are gathered along two paths and merged. Open
 * customer entry lines are projected with partner and tax data. The lines are then left-joined to
 * the slips and grouped, so each line becomes one DocumentoImpressao with summed counters and a
 * flag saying whether a slip is still needed. The caller's filter runs last, on those grouped
 * rows.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao
{
    public partial class TodosOsDocumentoImpressao : Repositorio<Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao>, ITodosOsDocumentoImpressao
    {
        /// <summary>
        /// Each step only composes IQueryable objects, so nothing reaches the database until the
        /// returned query is enumerated. Worked example of the grouping: a line matched by two
        /// slips printed 1 and 2 times gets QuantidadeDeBoleto 2, QuantidadeDeBoletoImpresso 3,
        /// GerarBoleto false and QuantidadeGerarBoleto 0. DataGeracaoBoleto is the earlier
        /// generation date and DataDeEnvio the later send date. SaldoDaParcela repeats
        /// TotalDaParcela, ParceiroEstado repeats EstadoUf, and SequenciaId is always -1.
        /// </summary>
        private IQueryable<DocumentoImpressao> ObterQueryDocumentosPorLcmEmAberto(IEmpresaLocal empresaLocal, DataConnection db, Expression<Func<DocumentoImpressao, bool>> expressaoDeFiltros)
        {
            // Only manual accounting entry types are listed; other fiscal document types are
            // handled elsewhere.
            var objetosLancamentoContabilManual = new List<int>() {
                (int)ObjetoDeDocumentoEnum.oJournalEntry,
                (int)ObjetoDeDocumentoEnum.oIncomingPayments
            };

            // Slips in these states are left out of every count, so a cancelled slip, or one
            // awaiting cancellation, makes the line eligible for a new one.
            var listaECancelado = new List<int>{
                (int)StatusDeBoletoEnum.Cancelado,
                (int)StatusDeBoletoEnum.AguardandoCancelamento,
            };

            // Used by the direct path only; the grouped path repeats the same status test on its
            // own query, so both must change together if the excluded statuses change. Both paths
            // also keep only slips whose EmpresaId is the Codigo of an EmpresaLocal row sharing
            // empresaLocal.BancoDeDados. Slips of companies in other databases therefore never
            // count, even if their document, type and instalment equal an entry line here, and a
            // slip whose company has no such row is dropped by the inner join.
            var boletos = ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
                .Where(x => !listaECancelado.Contains(x.Status));

            // Slips linked straight to a document through their own installment fields, limited to
            // companies in the current company's database.
            var boletosAntigos = boletos
                .InnerJoin(
                    ObterTabela<EmpresaLocal>(db, _bancoDeDadosAddon.BancoDeDados)
                        .Where(x => x.BancoDeDados == empresaLocal.BancoDeDados),
                    (boleto, empresa) => boleto.EmpresaId == empresa.Codigo,
                    (boe, empresa) => new
                    {
                        Parcela = boe.ParcelaId,
                        DocumentoId = boe.DocumentoId,
                        TipoDocumento = boe.TipoDeDocumento,
                        SerialNota = boe.SerialDaNf,
                        BoletoId = boe.Codigo,
                        boe.NrImpressao,
                        boe.NrBoletoEnviado,
                        boe.DataGeracaoBoleto,
                        boe.NrEmailEnviado,
                        QuantidadeBoleto = 1,
                        boe.DataDeEnvio
                    }
                ).Select(boe => boe);

            // Slips that cover installments through BoletoDeCobrancaParcela; each installment row
            // yields its own projected row, with print and send counters taken from the parent
            // slip.
            var boletosECm = ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
                .Where(x => !listaECancelado.Contains(x.Status))
                .InnerJoin(
                    ObterTabela<EmpresaLocal>(db, _bancoDeDadosAddon.BancoDeDados)
                        .Where(x => x.BancoDeDados == empresaLocal.BancoDeDados),
                    (boleto, empresa) => boleto.EmpresaId == empresa.Codigo,
                    (boleto, empresa) => boleto
                );
            // Instalment rows of grouped slips, read with no filter of their own. They reach the
            // count only through the join on BoletoId below, which carries over the parent slip's
            // status and company limits. An instalment row whose slip is cancelled, awaiting
            // cancellation or in another database adds nothing, and a slip with no instalment rows
            // adds nothing on this path.
            var queryDeBoletosPGrantde = ObterTabela<BoletoDeCobrancaParcela>(db, _bancoDeDadosAddon.BancoDeDados);
            // Keys come from the instalment row and counters from the slip, so one grouped slip
            // covering three lines adds its NrImpressao to each of the three: a slip printed twice
            // shows QuantidadeDeBoletoImpresso 2 on each covered line. QuantidadeBoleto is the
            // constant 1, so summing it per line counts slips. The anonymous type must keep the
            // same member names, types and order as the direct path, since only then are both the
            // same type for Union.
            var ECm = boletosECm.InnerJoin(
                    queryDeBoletosPGrantde, 
                    (boleto, boeParcela) => boleto.Codigo == boeParcela.BoletoId,
                    (boleto, boeParcela) => new
                    {
                        Parcela = boeParcela.Parcela,
                        DocumentoId = boeParcela.DocumentoId,
                        TipoDocumento = boeParcela.TipoDocumento,
                        SerialNota = boeParcela.SerialNota,
                        BoletoId = boeParcela.BoletoId,
                        boleto.NrImpressao,
                        boleto.NrBoletoEnviado,
                        boleto.DataGeracaoBoleto,
                        boleto.NrEmailEnviado,
                        QuantidadeBoleto = 1,
                        boleto.DataDeEnvio
                    }
                ).Select(boe => boe);

            // Union, not Concat: it removes rows that are identical in every column, so a slip
            // reached through both paths counts once. Two distinct rows with the same installment
            // still both count.
            var boletosDoInt = ECm.Union(boletosAntigos);

            // The SAP accounting tables, like the partner table below, are read with null in place
            // of the addon database used for the slip and company tables. The object-type list is
            // tested against the header's TipoDocumento, while the line join below pairs header
            // and line through TipoObjeto, so the two fields play different roles here. A header
            // whose TipoDocumento is outside the list contributes no lines at all.
            var lancamentosContabilManual = ObterTabela<LancamentoContabil>(db, null)
                .Where(x => objetosLancamentoContabilManual.Contains(x.TipoDocumento));

            // All accounting lines. The join to the headers narrows them to the listed entry
            // types, and the open-balance test below looks at each line's own balances, so a line
            // with a non-zero balance is kept whatever the header shows.
            var lct = ObterTabela<LancamentoContabilLinha>(db, null);

            // Entry header and lines are matched on both transaction id and object type; matching
            // on the id alone could pair lines from another object type.
            var innerJoinLancContabilECm = from lancamento in lancamentosContabilManual
                      join lactoLinha in lct on
                         new { lancamento.TransacaoId, lancamento.TipoObjeto } equals
                         new { lactoLinha.TransacaoId, lactoLinha.TipoObjeto }
                      select new { lancamento, lactoLinha };

            // Lines with both balances at zero are settled and are dropped.
            var filtroSaldoNaoZero = innerJoinLancContabilECm
                .Where(c =>
                c.lactoLinha.SaldoCredito != decimal.Zero ||
                c.lactoLinha.SaldoDebito != decimal.Zero
                );

            // Partner master rows. The inner join that follows drops every entry line whose
            // ParceiroCodigo matches no partner, so a line needs a partner row before the
            // customer-type test is applied.
            var parceiros = ObterTabela<Parceiro>(db, null);
            // Projection rules applied after the customer filter: the signed amount takes the
            // debit balance when it is above zero, otherwise the credit balance negated, e.g.
            // debit 150 gives 150, and debit 0 with credit 80 gives -80. TotalDaParcela,
            // TotalDocumento and ValorTotalFc all get it. Observacao uses the line text unless it
            // is blank after trimming, then the header text. Numero, NumeroSerial and
            // NumeroRefCliente all take the header Referencia, the first two later through
            // Convert.ToInt32. ParceiroCnpj and ParceiroCpf take the largest value among the
            // partner's tax rows with a blank address code.
            var ECmJoinParceiro = filtroSaldoNaoZero
                .InnerJoin(
                    parceiros,
                    (lancamento, parcerio) => lancamento.lactoLinha.ParceiroCodigo == parcerio.Codigo,
                    (lancamento, parcerio) => new
                    {
                        lancamento = lancamento.lancamento,
                        lactoLinha = lancamento.lactoLinha,
                        parcerio = parcerio
                    }
                );

            // Kept as an unexecuted query so the tax id lookups turn into subqueries inside the
            // main statement.
            var queryDadosFicaisParceiro = ObterQueryDadosFicaisParceiro(db);
            
            // Only customer partners are kept. The type code comes from a Parceiro built with
            // TipoDeParceiro.Cliente, so the code mapping stays in the domain class.
            var queryParceiro = ECmJoinParceiro.Where(p => p.parcerio.CodigoDoTipoDeParceiro == new Parceiro { TipoDeParceiro = TipoDeParceiro.Cliente }.CodigoDoTipoDeParceiro)
                .Select(lancto => new
                {
                    SaldoCredito = lancto.lactoLinha.SaldoCredito,
                    LinhaId = lancto.lactoLinha.LinhaId,
                    TipoObjeto = lancto.lancamento.TipoObjeto,
                    TransacaoId = lancto.lancamento.TransacaoId,
                    DataVencimento = lancto.lactoLinha.DataVencimento,
                    ParceiroCodigo = lancto.parcerio.Codigo,
                    ParceiroNome = lancto.parcerio.RazaoSocial,
                    ParceiroFantasia = lancto.parcerio.NomeFantasia,
                    GrupoParceiro = lancto.parcerio.Grupo,
                    Status = lancto.lancamento.Status,
                    EstadoUf = lancto.parcerio.EstadoUf,
                    DataReferencia = lancto.lancamento.DataReferencia,
                    DataLancamento = lancto.lancamento.DataLancamento,
                    FilialCodigo = lancto.lactoLinha.FilialId,
                    NumeroRefCliente = lancto.lancamento.Referencia,
                    Numero = lancto.lancamento.Referencia,
                    NumeroSerial = lancto.lancamento.Referencia,
                    ParceiroEstado = lancto.parcerio.EstadoUf,
                    Projeto = lancto.lancamento.Projeto,
                    TotalDaParcela = lancto.lactoLinha.SaldoDebito > 0 ? lancto.lactoLinha.SaldoDebito : lancto.lactoLinha.SaldoCredito * -1,
                    TotalDocumento = lancto.lactoLinha.SaldoDebito > 0 ? lancto.lactoLinha.SaldoDebito : lancto.lactoLinha.SaldoCredito * -1,
                    ValorTotalFc = lancto.lactoLinha.SaldoDebito > 0 ? lancto.lactoLinha.SaldoDebito : lancto.lactoLinha.SaldoCredito * -1,
                    MoedaCodigo = lancto.lancamento.MoedaCodigo,
                    Observacao = string.IsNullOrEmpty(lancto.lactoLinha.Historico.Trim()) ? lancto.lancamento.Historico : lancto.lactoLinha.Historico,
                    Ref1Lancamento = lancto.lactoLinha.Referencia1,
                    ParceiroCnpj = queryDadosFicaisParceiro.Where(c => c.CodigoDoParceiro == lancto.parcerio.Codigo && string.IsNullOrEmpty(c.CodigoDoEndereco.Trim())).Max(c => c.Cnpj),
                    ParceiroCpf = queryDadosFicaisParceiro.Where(c => c.CodigoDoParceiro == lancto.parcerio.Codigo && string.IsNullOrEmpty(c.CodigoDoEndereco.Trim())).Max(c => c.Cpf),
                    InformacaoCobranca = lancto.lactoLinha.InformacaoCobranca,
                    NumeroDaFatura = lancto.lancamento.NumeroDaFatura,
                    TipoDocumento = lancto.lancamento.TipoDocumento
                });

            // Left join keeps entry lines with no slip. A line is matched on transaction id,
            // object type and line id against the slip's document, type and installment.
            var JuncaoBtoAntigaNova = queryParceiro
                .LeftJoin(
                    boletosDoInt,
                    (docDoSap, boletoDoInt) => docDoSap.TransacaoId == boletoDoInt.DocumentoId && docDoSap.TipoObjeto == boletoDoInt.TipoDocumento && docDoSap.LinhaId == boletoDoInt.Parcela,
                    (lancamento, boletoDoInt) => new
                    {
                        lancamento,
                        boletoDoInt
                    }
                );

            // One row per entry line: the key carries every projected column, so slips matched by
            // the left join collapse into sums; a line with no slip sums to null/zero, which makes
            // GerarBoleto true and QuantidadeGerarBoleto 1.
            var query1 = JuncaoBtoAntigaNova
                        .GroupBy(doc =>
                            new
                            {
                                doc.lancamento.TipoObjeto,
                                doc.lancamento.TransacaoId,
                                doc.lancamento.LinhaId,
                                doc.lancamento.DataVencimento,
                                doc.lancamento.ParceiroCodigo,
                                doc.lancamento.ParceiroNome,
                                doc.lancamento.ParceiroFantasia,
                                doc.lancamento.GrupoParceiro,
                                doc.lancamento.EstadoUf,
                                doc.lancamento.DataReferencia,
                                doc.lancamento.DataLancamento,
                                doc.lancamento.FilialCodigo,
                                doc.lancamento.Status,
                                doc.lancamento.NumeroRefCliente,
                                doc.lancamento.Numero,
                                doc.lancamento.NumeroSerial,
                                doc.lancamento.ParceiroEstado,
                                doc.lancamento.Projeto,
                                doc.lancamento.TotalDaParcela,
                                doc.lancamento.TotalDocumento,
                                doc.lancamento.ValorTotalFc,
                                doc.lancamento.MoedaCodigo,
                                doc.lancamento.Observacao,
                                doc.lancamento.Ref1Lancamento,
                                doc.lancamento.SaldoCredito,
                                doc.lancamento.ParceiroCnpj,
                                doc.lancamento.ParceiroCpf,
                                doc.lancamento.InformacaoCobranca,
                                doc.lancamento.NumeroDaFatura,
                                doc.lancamento.TipoDocumento,
                            }
                        )
                        .Select(doc => new DocumentoImpressao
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
                            QuantidadeGerarBoleto = doc.Sum(d => d.boletoDoInt.QuantidadeBoleto) < 1 ? 1 : 0,
                            GerarBoleto = doc.Sum(d => d.boletoDoInt.QuantidadeBoleto) < 1,
                            DataDeEnvio = doc.Max(b => b.boletoDoInt.DataDeEnvio),
                            Ref1Lancamento = doc.Key.Ref1Lancamento,
                            SequenciaId = -1,
                            ParceiroCnpj = doc.Key.ParceiroCnpj,
                            ParceiroCpf = doc.Key.ParceiroCpf,
                            InformacaoCobranca = doc.Key.InformacaoCobranca,
                            NumeroDaFatura = doc.Key.NumeroDaFatura,
                            TipoLancamento = doc.Key.TipoDocumento,
                        });

            // Caller filters are applied to the grouped DocumentoImpressao rows, after
            // aggregation; a null expression returns the full query.
            return expressaoDeFiltros != null ? query1.Where(expressaoDeFiltros) : query1;
        }
    }
}
