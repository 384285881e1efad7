/*
 * Builds a query that links each stored boleto to its receivable, that receivable's lines, the
 * matching installment row and the source document, and yields one BoletoDoSap per distinct
 * combination. The caller picks the document table by name, and the installment table name is
 * derived from it, so one entity mapping serves several physical tables. The query is built in
 * three stages: joined entities, then a flat projection, then a grouping on every projected column
 * that collapses duplicate rows before mapping back to BoletoDoSap. Nothing runs here; the
 * IQueryable executes only when the caller enumerates it.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap
{
    using MeldeVel.Dominio.Sbo.BoletosSap;
    using MeldeVel.Dominio.Sbo.ContasRecebers;
    using MeldeVel.Dominio.Sbo.Documentos;
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
    using LinqToDB;
    using System.Linq;

    public partial class TodosOsBoletoReceberDoSapSl
        : Repositorio<BoletoDoSap>, ITodosOsBoletoReceberDoSap
    {
        /// <summary>
        /// nomeDaTabela must be non-null and at least four characters long, or Substring(1, 3)
        /// throws. The db connection must still be usable when the returned query is enumerated.
        /// </summary>
        private IQueryable<BoletoDoSap> ObterQueryDosBoletosSap(
                DataConnection db,
                string nomeDaTabela)
        {
            // Drops the first character, keeps the next three and appends "6". For example, "ABCD"
            // gives "BCD6". Characters after the fourth are ignored, so "ABCDE" also gives "BCD6".
            var tabelaParcela = nomeDaTabela.Substring(1, 3) + "6";

            // Every join is an inner join. A boleto lacking a matching receivable, line,
            // installment or document is left out, and a receivable with several lines yields
            // several rows. Composite keys are anonymous types whose property names and types must
            // match on both sides, which is why the right-hand members are renamed. TableName
            // redirects the installment and document mappings to the computed names at query time.
            var query = from boleto in ObterTabela<BoletoDoSap>(db)
                        join receber in ObterTabela<ContaReceber>(db)
                            on boleto.ReceberNumero equals receber.NumeroInterno
                        join recebLinha in ObterTabela<ContaReceberLinha>(db)
                            on new { receber.TipoDocumento, receber.NumeroInterno }
                                equals
                                new { TipoDocumento = recebLinha.TipoObjeto, NumeroInterno = recebLinha.DocNumero }
                        join docParc in ObterTabela<ParcelaDoDocumentoDoSap>(db)
                                    .TableName(tabelaParcela)
                            on new { recebLinha.DocumentoTipo, recebLinha.DocumentoId, recebLinha.DocumentoParcela }
                                equals
                                new { DocumentoTipo = docParc.ObjType, DocumentoId = docParc.DocEntry, DocumentoParcela = docParc.InstlmntID }
                        join documento in ObterTabela<DocumentoDoSap>(db)
                                    .TableName(nomeDaTabela)
                            on new { DocumentoId = docParc.DocEntry, DocumentoTipo = docParc.ObjType }
                                equals
                                new { documento.DocumentoId, documento.DocumentoTipo }
                        select new
                        {
                            // Whole entities are carried forward so the next projection can pick
                            // columns from any of the five sources.
                            boleto,
                            receber,
                            recebLinha,
                            docParc,
                            documento
                        };

            // Flattens to scalar columns. The branch code and ReceberId come from the receivable;
            // ReceberId is its DocNumero, not the NumeroInterno used in the join. Document fields
            // come from the document table, and ParcelaId and InsTotal come from the installment
            // row. Everything else comes from the boleto.
            var resultado = from bols in query
                            select new
                            {
                                BoletoId = bols.boleto.BoletoId,
                                Numero = bols.boleto.Numero,
                                NossoNumeroPrefixo = bols.boleto.NossoNumeroPrefixo,
                                NossoNumeroDigito = bols.boleto.NossoNumeroDigito,
                                Tipo = bols.boleto.Tipo,
                                FilialCodigo = bols.receber.FilialCodigo,
                                StatusId = bols.boleto.StatusId,
                                DocumentoTipo = bols.documento.DocumentoTipo,
                                DocumentoId = bols.documento.DocumentoId,
                                Documento = bols.documento.NumeroSerial,
                                DataLancamento = bols.boleto.DataLancamento,
                                DataVencimento = bols.boleto.DataVencimento,
                                DataDocumento = bols.boleto.DataDocumento,
                                ValorBoleto = bols.boleto.ValorBoleto,
                                ParcelaId = bols.docParc.InstlmntID,
                                ReceberId = bols.receber.DocNumero,
                                CodigoBarras = bols.boleto.CodigoBarras,
                                LinhaDigitavel = bols.boleto.LinhaDigitavel,
                                ParceiroCodigo = bols.boleto.ParceiroCodigo,
                                ParceiroNome = bols.boleto.ParceiroNome,
                                DataCriacao = bols.boleto.DataCriacao,
                                FormaDePagamento = bols.boleto.FormaDePagamento,
                                FormaDePagamentoNome = bols.boleto.FormaDePagamentoNome,
                                Observacao = bols.boleto.Observacao,
                                Banco = bols.boleto.Banco,
                                Agencia = bols.boleto.Agencia,
                                ContaCorrente = bols.boleto.ContaCorrente,
                                Pais = bols.boleto.Pais,
                                InsTotal = bols.docParc.InsTotal
                            };

            // Grouping on every projected column with no aggregate acts as a distinct. Identical
            // joined rows collapse to one, while rows that differ in document, installment or
            // installment total stay separate.
            var result = from bols in resultado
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
                         }
                         into doc
                         select new BoletoDoSap
                         {
                             // Copies the group key back into BoletoDoSap, renaming FilialCodigo
                             // to FilialId and InsTotal to ValorParcela. The same boleto can
                             // appear once per linked installment or document.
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
                         };
            // Returned unexecuted, so callers can still add filters, ordering or paging before the
            // query runs.
            return result;
        }
    }
}
