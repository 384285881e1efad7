/*
 * Builds a deferred query that links each boleto to its receivable, that receivable's lines, the
 * document installment each line points at and the owning document, then collapses duplicate rows
 * into BoletoDoSap results. The document table is chosen by name at call time, and the installment
 * table name is derived from it, so one method serves any document table with the matching shape.
 * Every link is an inner join, so a boleto missing any link in the chain is left out. Nothing runs
 * against the database until the returned query is enumerated.
 */
using System.Linq;
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.Documentos;
using LinqToDB;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap
{
    public partial class TodosOsBoletoReceberDoSap :
        BancoDeDados.Repositorio<BoletoDoSap>,
        ITodosOsBoletoReceberDoSap
    {
        /// <summary>
        /// Returns an IQueryable bound to the given connection, so it must be enumerated while that
        /// connection is still usable. nomeDaTabela must have at least four characters, or the
        /// Substring call throws when the method is called.
        /// </summary>
        private IQueryable<BoletoDoSap> ObterQueryDosBoletosSap(
            BancoDeDados.DataConnection db,
            string nomeDaTabela)
        {
            // Takes the three characters after the first and appends "6". For example, "XABC"
            // gives "ABC6". A null name throws here.
            var nomeDaTabelaDeOrigemDoRecebivel = $"{nomeDaTabela.Substring(1, 3)}6";

            var tabelaBoleto =
                ObterTabela<BoletoDoSap>(db);

            var tabelaContaReceber =
                ObterTabela<ContaReceber>(db);

            // Pairs each boleto with the receivable whose internal number equals the boleto's
            // ReceberNumero. Boletos with no such receivable are dropped.
            var boletosContaReceberQuery =
                tabelaBoleto
                    .InnerJoin(
                        tabelaContaReceber,
                        (boleto, receber) =>
                            boleto.ReceberNumero == receber.NumeroInterno,
                            (boleto, receber) => new { boleto, receber });

            var tabelaContaReceberLinha =
                ObterTabela<ContaReceberLinha>(db);

            // Both the type and the number must match. A receivable with several lines produces
            // one row per line, which multiplies the boleto rows.
            var boletoscontaReceberLinhasQuery = boletosContaReceberQuery
                .InnerJoin(
                    tabelaContaReceberLinha,
                    (bolCre, recebLinha) =>
                        bolCre.receber.TipoDocumento == recebLinha.TipoObjeto &&
                        bolCre.receber.NumeroInterno == recebLinha.DocNumero,
                    (bolCre, recebLinha) => new { bolCre.boleto, bolCre.receber, recebLinha });

            // TableName replaces the mapped table name, so the installment entity is read from the
            // derived table rather than its default one.
            var tabelaParcelaReceber = ObterTabela<ParcelaDoDocumentoDoSap>(db)
                .TableName(nomeDaTabelaDeOrigemDoRecebivel);

            // Type, entry and installment id together pick the single installment that a
            // receivable line refers to. A line pointing at an installment absent from the derived
            // table drops the row.
            var boletosParcelasQuery = boletoscontaReceberLinhasQuery
                .InnerJoin(
                    tabelaParcelaReceber,
                    (bolCreLin, docParc) =>
                        bolCreLin.recebLinha.DocumentoTipo == docParc.ObjType &&
                        bolCreLin.recebLinha.DocumentoId == docParc.DocEntry &&
                        bolCreLin.recebLinha.DocumentoParcela == docParc.InstlmntID,
                    (bolCreLin, docParc) => new { bolCreLin.boleto, bolCreLin.receber, bolCreLin.recebLinha, docParc });

            // The document entity is read from the table named by the caller, which pairs it with
            // the installment table derived from the same name.
            var tabeladocumentos = ObterTabela<DocumentoDoSap>(db)
                .TableName(nomeDaTabela);

            // recebLinha is not carried forward because it is needed only for the joins. Rows that
            // differed only in that line can now be identical.
            var boletoDocumentosQuery = boletosParcelasQuery
                .InnerJoin(
                    tabeladocumentos,
                    (bolParc, documento) =>
                        documento.DocumentoId == bolParc.docParc.DocEntry &&
                        documento.DocumentoTipo == bolParc.docParc.ObjType,
                    (bolParc, documento) => new { bolParc.boleto, bolParc.receber, bolParc.docParc, documento });

            // Flattens the joined objects into scalar columns so the grouping below can key on
            // plain values. FilialCodigo and InsTotal are renamed later when the result is built.
            var retorno = boletoDocumentosQuery.Select(boe =>
                new
                {
                    boe.boleto.BoletoId,
                    Numero = boe.boleto.Numero,
                    NossoNumeroPrefixo = boe.boleto.NossoNumeroPrefixo,
                    NossoNumeroDigito = boe.boleto.NossoNumeroDigito,
                    Tipo = boe.boleto.Tipo,
                    FilialCodigo = boe.receber.FilialCodigo,
                    StatusId = boe.boleto.StatusId,
                    DocumentoTipo = boe.documento.DocumentoTipo,
                    DocumentoId = boe.documento.DocumentoId,
                    Documento = boe.documento.NumeroSerial,
                    DataLancamento = boe.boleto.DataLancamento,
                    DataVencimento = boe.boleto.DataVencimento,
                    DataDocumento = boe.boleto.DataDocumento,
                    ValorBoleto = boe.boleto.ValorBoleto,
                    ParcelaId = boe.docParc.InstlmntID,
                    ReceberId = boe.receber.DocNumero,
                    CodigoBarras = boe.boleto.CodigoBarras,
                    LinhaDigitavel = boe.boleto.LinhaDigitavel,
                    ParceiroCodigo = boe.boleto.ParceiroCodigo,
                    ParceiroNome = boe.boleto.ParceiroNome,
                    DataCriacao = boe.boleto.DataCriacao,
                    FormaDePagamento = boe.boleto.FormaDePagamento,
                    FormaDePagamentoNome = boe.boleto.FormaDePagamentoNome,
                    Observacao = boe.boleto.Observacao,
                    Banco = boe.boleto.Banco,
                    Agencia = boe.boleto.Agencia,
                    ContaCorrente = boe.boleto.ContaCorrente,
                    Pais = boe.boleto.Pais,
                    InsTotal = boe.docParc.InsTotal,
                });

            // Grouping on every projected column works as a DISTINCT. For example, two receivable
            // lines that point at the same installment give two identical rows, which come back as
            // one BoletoDoSap. A boleto linked to two installments still yields two results,
            // because ParcelaId and InsTotal differ.
            return (from bols in retorno
                group bols by new
                {
                    bols.BoletoId,
                    bols.Numero,
                    bols.NossoNumeroPrefixo,
                    bols.NossoNumeroDigito,
                    bols.Tipo,
                    bols.FilialCodigo,
                    bols.StatusId,
                    bols.DocumentoTipo,
                    bols.DocumentoId,
                    bols.Documento,
                    bols.DataLancamento,
                    bols.DataVencimento,
                    bols.DataDocumento,
                    bols.ValorBoleto,
                    bols.CodigoBarras,
                    bols.LinhaDigitavel,
                    bols.ParceiroCodigo,
                    bols.ParceiroNome,
                    bols.DataCriacao,
                    bols.FormaDePagamento,
                    bols.FormaDePagamentoNome,
                    bols.ReceberId,
                    bols.Observacao,
                    bols.Banco,
                    bols.Agencia,
                    bols.ContaCorrente,
                    bols.Pais,
                    bols.ParcelaId,
                    bols.InsTotal
                } into doc
                select new BoletoDoSap
                {
                    // Each result is built only from the group key. FilialCodigo goes into
                    // FilialId and InsTotal into ValorParcela. Properties not set here keep their
                    // defaults.
                    BoletoId = doc.Key.BoletoId,
                    Numero = doc.Key.Numero,
                    NossoNumeroPrefixo = doc.Key.NossoNumeroPrefixo,
                    NossoNumeroDigito = doc.Key.NossoNumeroDigito,
                    Tipo = doc.Key.Tipo,
                    FilialId = doc.Key.FilialCodigo,
                    StatusId = doc.Key.StatusId,
                    DocumentoTipo = doc.Key.DocumentoTipo,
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
                    ParcelaId = doc.Key.ParcelaId,
                    ValorParcela = doc.Key.InsTotal
                });
        }
    }
}
