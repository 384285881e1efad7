/*
 * Builds a deferred LINQ to DB query that links each boleto to its receivable, the receivable's
 * lines, the matching journal entry lines and their journal entry headers, and turns each distinct
 * combination into a BoletoDoSap. Each step is an inner join, so a boleto missing a match at any
 * step is dropped from the result. The chained anonymous types carry earlier rows forward so later
 * join conditions and the final projection can reach them. Nothing runs until the returned
 * IQueryable is enumerated, so the DataConnection must stay open until then.
 */
using System.Linq;
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap
{
    public partial class TodosOsBoletoReceberDoSap
        : Repositorio<BoletoDoSap>, ITodosOsBoletoReceberDoSap
    {
        /// <summary>
        /// Returns a composed query, not materialized data; callers can add filters or paging and
        /// LINQ to DB folds them into the same SQL statement.
        /// </summary>
        private IQueryable<BoletoDoSap> ObterQueryDosBoletosSapOrigemLcm(DataConnection db)
        {
            // Table handles come from the same connection so the joins below translate into a
            // single SQL query rather than separate round trips.
            var tabelaBoleto = ObterTabela<BoletoDoSap>(db);
            var tabelaContaReceber = ObterTabela<ContaReceber>(db);

            // Boleto and receivable match on BoletoId equal to ChaveBoleto; a boleto referenced by
            // two receivables yields two rows here, and every later join multiplies from these.
            var query = tabelaBoleto
                .InnerJoin(tabelaContaReceber,
                    (boleto, receber) => boleto.BoletoId == receber.ChaveBoleto,
                    (boleto, receber) => new { boleto, receber });


            var tabelaContaReceberLinha = ObterTabela<ContaReceberLinha>(db);

            // Receivable lines are matched on both document type and document number, because
            // DocNumero alone is only compared together with its type.
            var queryRecebLinha = query
                .InnerJoin(tabelaContaReceberLinha,
                    (bolCre, recLinha) =>   bolCre.receber.TipoDocumento == recLinha.TipoObjeto &&
                                            bolCre.receber.DocNumero == recLinha.DocNumero,
                    (bolCre, recLinha) => new { bolCre, recebLinha = recLinha });


            var tabelaLancamento = ObterTabela<LancamentoContabilLinha>(db);

            // Journal lines are reached by three keys: the receivable line's DocumentoTipo as the
            // object type, its NumeroInterno as the transaction id, and its DocLinha as the line
            // id. Only lines that agree on all three survive.
            var query2 = queryRecebLinha.InnerJoin(
                tabelaLancamento,
                (bolCreLin, lcLinha) =>
                        lcLinha.TipoObjeto == bolCreLin.recebLinha.DocumentoTipo
                        && lcLinha.TransacaoId == bolCreLin.recebLinha.NumeroInterno
                        && lcLinha.LinhaId == bolCreLin.recebLinha.DocLinha,
                (bolCreLin, lcmLin) => new
                {
                    bolCreLin,
                    docParc = lcmLin
                });

            var tabelaLancamentoContabil = ObterTabela<LancamentoContabil>(db);

            // Attaches the journal entry header for each matched line by transaction id and object
            // type, then flattens the nested anonymous types so the projection below can read
            // boleto, receivable, receivable line, journal line and header directly.
            var query3 = query2
                .InnerJoin(tabelaLancamentoContabil,
                    (bolParc, lcm) => lcm.TransacaoId == bolParc.docParc.TransacaoId
                                    && lcm.TipoObjeto == bolParc.docParc.TipoObjeto,
                    (bolParc, documento) => new
                    {
                        boleto = bolParc.bolCreLin.bolCre.boleto,
                        receber = bolParc.bolCreLin.bolCre.receber,
                        recebLinha = bolParc.bolCreLin.recebLinha,
                        docParc = bolParc.docParc,
                        lcm = documento
                    });


            // Selects only the columns needed for BoletoDoSap. Document type, id and number come
            // from the journal entry header, the installment line id and debit amount come from
            // the journal line, and FilialCodigo comes from the receivable.
            var boes = query3.Select(
                    boe => new 
                    {
                        boe.boleto.BoletoId,
                        boe.boleto.Numero,
                        boe.boleto.NossoNumeroPrefixo,
                        boe.boleto.NossoNumeroDigito,
                        boe.boleto.Tipo,
                        boe.receber.FilialCodigo,
                        boe.boleto.StatusId,
                        boe.lcm.TipoObjeto,
                        boe.lcm.DocumentoId,
                        Documento = boe.lcm.Numero,
                        boe.boleto.DataLancamento,
                        boe.boleto.DataVencimento,
                        boe.boleto.DataDocumento,
                        boe.boleto.ValorBoleto,
                        ParcelaId = boe.recebLinha.DocumentoParcela,
                        ReceberId = boe.receber.DocNumero,
                        boe.boleto.CodigoBarras,
                        boe.boleto.LinhaDigitavel,
                        boe.boleto.ParceiroCodigo,
                        boe.boleto.ParceiroNome,
                        boe.boleto.DataCriacao,
                        boe.boleto.FormaDePagamento,
                        boe.boleto.FormaDePagamentoNome,
                        boe.boleto.Observacao,
                        boe.boleto.Banco,
                        boe.boleto.Agencia,
                        boe.boleto.ContaCorrente,
                        boe.boleto.Pais,
                        boe.docParc.LinhaId,
                        boe.docParc.ValorDebito
                    });

            var bols = boes.GroupBy(doc =>
                            new
                            {
                                doc.BoletoId, 
                                doc.Numero,
                                doc.NossoNumeroPrefixo,
                                doc.NossoNumeroDigito,
                                doc.Tipo,
                                doc.FilialCodigo,
                                doc.StatusId,
                                doc.TipoObjeto,
                                doc.DocumentoId,
                                doc.Documento,
                                doc.DataLancamento,
                                doc.DataVencimento,
                                doc.DataDocumento,
                                doc.ValorBoleto,
                                doc.CodigoBarras,
                                doc.LinhaDigitavel,
                                doc.ParceiroCodigo,
                                doc.ParceiroNome,
                                doc.DataCriacao,
                                doc.FormaDePagamento,
                                doc.FormaDePagamentoNome,
                                doc.ReceberId,
                                doc.Observacao, 
                                doc.Banco,
                                doc.Agencia,
                                doc.ContaCorrente,
                                doc.Pais,
                                doc.LinhaId,
                                doc.ValorDebito
                            }).Select(doc => new BoletoDoSap
                                {
                                    BoletoId = doc.Key.BoletoId,
                                    Numero = doc.Key.Numero,
                                    NossoNumeroPrefixo = doc.Key.NossoNumeroPrefixo,
                                    NossoNumeroDigito = doc.Key.NossoNumeroDigito,
                                    Tipo = doc.Key.Tipo,
                                    FilialId = doc.Key.FilialCodigo,
                                    StatusId = doc.Key.StatusId,
                                    DocumentoTipo = doc.Key.TipoObjeto,
                                    DocumentoId = doc.Key.DocumentoId,
                                    Documento = doc.Key.Documento,
                                    DataLancamento = doc.Key.DataLancamento,
                                    DataVencimento = doc.Key.DataVencimento,
                                    DataDocumento = doc.Key.DataDocumento,
                                    ValorBoleto = doc.Key.ValorBoleto,
                                    CodigoBarras = doc.Key.CodigoBarras,
                                    LinhaDigitavel = doc.Key.LinhaDigitavel,
                                    ParceiroCodigo = doc.Key.ParceiroCodigo,
                                    ParceiroNome = doc.Key.ParceiroNome,
                                    DataCriacao = doc.Key.DataCriacao,
                                    FormaDePagamento = doc.Key.FormaDePagamento,
                                    FormaDePagamentoNome = doc.Key.FormaDePagamentoNome,
                                    ReceberId = doc.Key.ReceberId,
                                    Observacao = doc.Key.Observacao,
                                    Banco = doc.Key.Banco,
                                    Agencia = doc.Key.Agencia,
                                    ContaCorrente = doc.Key.ContaCorrente,
                                    Pais = doc.Key.Pais,
                                    ParcelaId = doc.Key.LinhaId,
                                    ValorParcela = doc.Key.ValorDebito
                                });

            // Each returned BoletoDoSap stands for one boleto and journal line pair. ParcelaId
            // holds the journal line's LinhaId and ValorParcela holds that line's ValorDebito, so
            // one boleto can appear once per installment line.
            return bols;
        }
    }
}
