/*
 * Creates and cancels invoices through the SAP Service Layer. Incluir turns a NotaFiscalSap into a
 * SimpleJson object: ObterJson writes the header fields, then hands the same object to the
 * Preencher helpers, which append arrays for lines, tax extension, installments, additional
 * expenses and references. The object is posted to the Invoices resource, the call waits for the
 * reply, and the DocEntry from it is returned. Cancelar posts to the Cancel action of an existing
 * invoice, addressed by its DocumentoId.
 */
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.Sbo.NotasFiscal;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.NotasFiscal
{
    public class TodasAsNotasFiscalXmlDoSapSl : ITodasAsNotasFiscalXmlDoSap
    {
        /// <summary>
        /// Receives the Service Layer's reply to the invoice POST; only DocEntry is declared
        /// because it is the only value Incluir reads.
        /// </summary>
        private class NotaFiscalSl
        {
            public int DocEntry { get; set; }
        }

        private readonly IServiceLayerApi _serviceLayerApi;

        public TodasAsNotasFiscalXmlDoSapSl(IServiceLayerApi serviceLayerApi)
        {
            _serviceLayerApi = serviceLayerApi;
        }

        /// <summary>
        /// The JSON is built before a Service Layer session is obtained from IServiceLayerApi, and
        /// the returned number is the DocEntry taken from the reply.
        /// </summary>
        public int Incluir(NotaFiscalSap notaFiscalSap)
        {
            var notaFiscalJson = ObterJson(notaFiscalSap);

            var b1SlConnection = _serviceLayerApi.ObterServiceLayer();

            var slRequest = b1SlConnection.Request("Invoices");

            var notaFiscalTask = slRequest.PostAsync<NotaFiscalSl>(notaFiscalJson);
            // Await is called before Result is read, so Incluir returns only after the POST has
            // completed.
            notaFiscalTask.Await();

            var notaFiscalSap2 = notaFiscalTask.Result;

            return notaFiscalSap2.DocEntry;
        }

        /// <summary>
        /// ObjType and DocType are added as plain values; every other header field goes through
        /// AddNew with the source object, a selector and a newly constructed NotaFiscalSap that is
        /// never filled in.
        /// </summary>
        private SimpleJson.JsonObject ObterJson(NotaFiscalSap notaFiscalSap)
        {
            var notaFiscalConst = new NotaFiscalSap();
            var notaFiscalJson = new SimpleJson.JsonObject();

            notaFiscalJson.AddNew("ObjType", 13);
            // DocType comes from TipoDeNota via ObterDocType, e.g. 0 gives the item document type
            // and 1 the service type.
            notaFiscalJson.AddNew("DocType", ObterDocType(notaFiscalSap.TipoDeNota));
            notaFiscalJson.AddNew("DocDate", notaFiscalSap, notaFiscalConst, x => x.DataDoDocumento);
            notaFiscalJson.AddNew("DocDueDate", notaFiscalSap, notaFiscalConst, x => x.DataVencimento);
            notaFiscalJson.AddNew("CardCode", notaFiscalSap, notaFiscalConst, x => x.ParceiroCodigo);
            notaFiscalJson.AddNew("CardName", notaFiscalSap, notaFiscalConst, x => x.ParceiroNome);
            notaFiscalJson.AddNew("Comments", notaFiscalSap, notaFiscalConst, x => x.Comentarios);
            notaFiscalJson.AddNew("DiscountPercent", notaFiscalSap, notaFiscalConst, x => x.DescontoPercentual);
            notaFiscalJson.AddNew("JournalMemo", notaFiscalSap, notaFiscalConst, x => x.ObservacaoDiario);
            notaFiscalJson.AddNew("SequenceCode", notaFiscalSap, notaFiscalConst, x => x.SequenciaCodigo);
            notaFiscalJson.AddNew("BPL_IDAssignedToInvoice", notaFiscalSap, notaFiscalConst, x => x.FilialId);
            notaFiscalJson.AddNew("PaymentGroupCode", notaFiscalSap, notaFiscalConst, x => x.CondicaoDePagamento);
            notaFiscalJson.AddNew("PaymentMethod", notaFiscalSap, notaFiscalConst, x => x.FormaDePagto);
            notaFiscalJson.AddNew("ControlAccount", notaFiscalSap, notaFiscalConst, x => x.ContaControle);
            notaFiscalJson.AddNew("SalesPersonCode", notaFiscalSap, notaFiscalConst, x => x.CodigoVendedor);
            notaFiscalJson.AddNew("DocCurrency", notaFiscalSap, notaFiscalConst, x => x.Moeda);

            // The helpers write into the same object after the header;
            // PreencherUtilizacaoPrincipal reads Linhas from notaFiscalSap, not from the
            // DocumentLines array, so it does not rely on running after
            // PreencherLinhasDoDocumento.
            PreencherLinhasDoDocumento(notaFiscalSap, notaFiscalJson);
            PreencherUtilizacaoPrincipal(notaFiscalSap, notaFiscalJson);
            PreencherParcelasDocumento(notaFiscalSap, notaFiscalJson);
            PreencherDespesasDocumento(notaFiscalSap, notaFiscalJson);
            PreencherNotasReferencia(notaFiscalSap, notaFiscalJson);

            return notaFiscalJson;
        }

        /// <summary>
        /// Builds DocumentReferences from NotasReferencia in their enumeration order, turning each
        /// DocumentotTipo integer into a reference object type with the instance method
        /// ObterTipoDocumentoRef; with no references the key is left out of the invoice JSON.
        /// </summary>
        private void PreencherNotasReferencia(NotaFiscalSap notaFiscalSap, SimpleJson.JsonObject notaFiscalJson)
        {
            var notasReferenciaJson = new SimpleJson.JsonArray();

            foreach (var notaFiscalReferenciaSap in notaFiscalSap.NotasReferencia)
            {
                var notaReferenciaConst = new NotaFiscalReferenciaSap();
                var notaReferenciaJson = new SimpleJson.JsonObject();

                notaReferenciaJson.AddNew("RefDocEntr", notaFiscalReferenciaSap, notaReferenciaConst, x => x.DocumentoId);
                notaReferenciaJson.AddNew("RefObjType", notaFiscalReferenciaSap, notaReferenciaConst, x => ObterTipoDocumentoRef(x.DocumentotTipo));

                notasReferenciaJson.Add(notaReferenciaJson);
            }

            if (notasReferenciaJson.Any())
                notaFiscalJson.Add("DocumentReferences", notasReferenciaJson);
        }

        private static void PreencherDespesasDocumento(NotaFiscalSap notaFiscalSap, SimpleJson.JsonObject notaFiscalJson)
        {
            var despesasDocumento = new SimpleJson.JsonArray();

            // Expenses are sent sorted by DespesaCodigo, so the array order need not match the
            // order of Despesas; an empty list leaves DocumentsAdditionalExpenses out.
            foreach (var notaFiscalDespesaSap in notaFiscalSap.Despesas.OrderBy(c => c.DespesaCodigo))
            {
                var notaDespesaConst = new NotaFiscalDespesaSap();
                var despesaDocumentoJson = new SimpleJson.JsonObject();

                despesaDocumentoJson.AddNew("ExpnsCode", notaFiscalDespesaSap, notaDespesaConst, x => x.DespesaCodigo);
                despesaDocumentoJson.AddNew("LineTotal", notaFiscalDespesaSap, notaDespesaConst, x => x.TotalDaLinha);

                despesasDocumento.Add(despesaDocumentoJson);
            }

            if (despesasDocumento.Any())
                notaFiscalJson.Add("DocumentsAdditionalExpenses", despesasDocumento);
        }

        private static void PreencherParcelasDocumento(NotaFiscalSap notaFiscalSap, SimpleJson.JsonObject notaFiscalJson)
        {
            var notaParcelasJson = new SimpleJson.JsonArray(); 
            // Installments keep the list order of Parcelas, each with due date, percentage and
            // amount; DocumentInstallments is added only when at least one exists.
            notaFiscalSap.Parcelas.ForEach(notaFiscalParcelaSap => 
            {
                var notaParcelaConst = new NotaFiscalParcelaSap();
                var notaFiscalParcelaJson = new SimpleJson.JsonObject();

                notaFiscalParcelaJson.AddNew("DueDate", notaFiscalParcelaSap, notaParcelaConst, x => x.DataVencimento);
                notaFiscalParcelaJson.AddNew("Percentage", notaFiscalParcelaSap, notaParcelaConst, x => x.Percentual);
                notaFiscalParcelaJson.AddNew("Total", notaFiscalParcelaSap, notaParcelaConst, x => x.ValorParcela);

                notaParcelasJson.Add(notaFiscalParcelaJson);
            });

            if (notaParcelasJson.Any())
                notaFiscalJson.Add("DocumentInstallments", notaParcelasJson);
        }

        private static void PreencherLinhasDoDocumento(NotaFiscalSap notaFiscalSap, SimpleJson.JsonObject notaFiscalJson)
        {
            var notaFiscalLinhasJson = new SimpleJson.JsonArray();

            // Lines keep the order of Linhas and carry their DocumentoId and LinhaId as DocEntry
            // and LineNum; DocumentLines is omitted when Linhas is empty.
            notaFiscalSap.Linhas.ForEach(notaFiscalLinhaSap =>
            {
                var notaLinhaConst = new NotaFiscalLinhaSap();
                var notaFiscalLinhaJson = new SimpleJson.JsonObject();

                notaFiscalLinhaJson.AddNew("DocEntry", notaFiscalLinhaSap, notaLinhaConst, x => x.DocumentoId);
                notaFiscalLinhaJson.AddNew("LineNum", notaFiscalLinhaSap, notaLinhaConst, x => x.LinhaId);
                notaFiscalLinhaJson.AddNew("ItemCode", notaFiscalLinhaSap, notaLinhaConst, x => x.ItemCodigo);
                notaFiscalLinhaJson.AddNew("ItemDescription", notaFiscalLinhaSap, notaLinhaConst, x => x.ItemDescricao);
                notaFiscalLinhaJson.AddNew("Quantity", notaFiscalLinhaSap, notaLinhaConst, x => x.Quantidade);
                notaFiscalLinhaJson.AddNew("Price", notaFiscalLinhaSap, notaLinhaConst, x => x.Preco);
                notaFiscalLinhaJson.AddNew("AccountCode", notaFiscalLinhaSap, notaLinhaConst, x => x.ContaRazao);
                notaFiscalLinhaJson.AddNew("TaxCode", notaFiscalLinhaSap, notaLinhaConst, x => x.CodigoImposto);
                notaFiscalLinhaJson.AddNew("Usage", notaFiscalLinhaSap, notaLinhaConst, x => x.UtilizacaoCodigo);
                notaFiscalLinhaJson.AddNew("LineTotal", notaFiscalLinhaSap, notaLinhaConst, x => x.TotalLinha);
                notaFiscalLinhaJson.AddNew("WTLiable", notaFiscalLinhaSap, notaLinhaConst, x => x.SujeitoIrf);

                notaFiscalLinhasJson.Add(notaFiscalLinhaJson);
            });

            if (notaFiscalLinhasJson.Any())
                notaFiscalJson.Add("DocumentLines", notaFiscalLinhasJson);
        }

        /// <summary>
        /// Sends the first line's usage code as the document's MainUsage inside a one-element
        /// DocumentTaxExtension array.
        /// </summary>
        private static void PreencherUtilizacaoPrincipal(NotaFiscalSap notaFiscalSap, SimpleJson.JsonObject notaFiscalJson)
        {
            // primeiraLinha is null when Linhas is empty, and that null is what AddNew receives
            // for MainUsage and DocEntry.
            var primeiraLinha = notaFiscalSap.Linhas.FirstOrDefault();

            var notaLinhaConst = new NotaFiscalLinhaSap();
            var documentoTaxExtension = new SimpleJson.JsonObject();

            documentoTaxExtension.AddNew("MainUsage", primeiraLinha, notaLinhaConst, x => x.UtilizacaoCodigo);
            documentoTaxExtension.AddNew("DocEntry", primeiraLinha, notaLinhaConst, x => x.DocumentoId);
            documentoTaxExtension.AddNew("ImportOrExportType", "et_IpmortsOrExports"); ;

            // If AddNew added at most one of the three keys, the tax extension is dropped
            // entirely; with two or more keys it is sent.
            if (documentoTaxExtension.Count <= 1) return;

            SimpleJson.JsonArray docTaxExtension = new()
            {
                documentoTaxExtension
            };

            notaFiscalJson.Add("DocumentTaxExtension", docTaxExtension);
        }

        /// <summary>
        /// Casts the stored integer to TipoDeDocumentoDeBoletoEnum; Nf, Adiantamento and
        /// LancamentoManual map to their own reference types, and any other value, including one
        /// outside the enum, becomes a sales credit note.
        /// </summary>
        private string ObterTipoDocumentoRef(int documentoTipo)
        {
            return (TipoDeDocumentoDeBoletoEnum)documentoTipo switch
            {
                TipoDeDocumentoDeBoletoEnum.Nf => "rot_SalesInvoice",
                TipoDeDocumentoDeBoletoEnum.Adiantamento => "rot_DownPaymentIncoming",
                TipoDeDocumentoDeBoletoEnum.LancamentoManual => "rot_JournalEntry",
                _ => "rot_SalesCreditNote"
            };
        }

        /// <summary>
        /// Only 0 yields an item document; every other value, such as 1 or -1, yields a service
        /// document.
        /// </summary>
        private string ObterDocType(int tipoDeNota)
        {
            switch (tipoDeNota)
            {
                case 0: return "dDocument_Items";
            }

            return "dDocument_Service"; ;
        }

        /// <summary>
        /// Cancels the invoice keyed by notaFiscalSap.DocumentoId by posting an empty request to
        /// its Cancel action; no other field is read, and the method waits for completion but reads
        /// no reply.
        /// </summary>
        public void Cancelar(NotaFiscalSap notaFiscalSap)
        {
            var b1SlConnection = _serviceLayerApi.ObterServiceLayer();

            var slRequest = b1SlConnection.Request($"Invoices({notaFiscalSap.DocumentoId})/Cancel");

            var notaFiscalTask = slRequest.PostAsync();
            notaFiscalTask.Await();
        }
    }
}
