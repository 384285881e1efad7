/*
 * Creates a customer down payment in SAP Business One through the Service Layer and then records a
 * matching receivable through the injected receivables repository. Incluir builds the request body
 * with ObterJson, posts it to "DownPayments" and reads only the returned DocEntry. That DocEntry
 * is then set as the document id on the receivable's single note line. The receivable step depends
 * on the post finishing first.
 */
using System.Collections.Generic;
using B1SLayer;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.Adiantamentos;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using MeldeVel.Infra.Tipos.Extensoes;
using SimpleJson;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Adiantamentos;

public class TodosOsAdiantamentoDeClienteSl : ITodosOsAdiantamentoDeCliente
{
    private readonly IServiceLayerApi _serviceLayerApi;
    private readonly ITodosOsContasAReceberDoSap _todosOsContasAReceberDoSap;

    public TodosOsAdiantamentoDeClienteSl(IServiceLayerApi serviceLayerApi,
        ITodosOsContasAReceberDoSap todosOsContasAReceberDoSap)
    {
        _serviceLayerApi = serviceLayerApi;
        _todosOsContasAReceberDoSap = todosOsContasAReceberDoSap;
    }

    public int Incluir(AdiantamentoCliente adiantamentoCliente, Dominio.CobrancaBancaria.Empresa.EmpresaLocal? empresaLocal = null)
    {
        var json = ObterJson(adiantamentoCliente);
        var sl = _serviceLayerApi.ObterServiceLayer();
        var slDocumentos = sl.Request("DownPayments");

        // Wait blocks the caller until the Service Layer answers; if the post faults, Wait throws
        // an AggregateException and no receivable is created.
        var taskReturn = slDocumentos.PostAsync<AdiantamentoSl>(json);
        taskReturn.Wait();
        var retornoSl = taskReturn.Result;

        var idAntecipado = retornoSl.DocEntry;

        // The receivable copies the down payment's partner, dates, account and amount, so both
        // records describe the same payment.
        var contaReceber = new ContaReceber();
        // Like the BPL_IDAssignedToInvoice field in ObterJson, the branch is set only when
        // FilialId is positive, so a zero or negative id leaves it at its default.
        if (adiantamentoCliente.FilialId > 0) contaReceber.FilialCodigo = adiantamentoCliente.FilialId;
        contaReceber.ParceiroCodigo = adiantamentoCliente.ParceiroCodigo;
        contaReceber.ParceiroNome = adiantamentoCliente.ParceiroNome;
        contaReceber.DataDocumento = adiantamentoCliente.DataDocumento;
        contaReceber.DataLancamento = adiantamentoCliente.DataLancamento;
        contaReceber.DataVencimento = adiantamentoCliente.DataVencimento;
        contaReceber.ContaContabil = adiantamentoCliente.ContaContabil;
        contaReceber.ValorPago = adiantamentoCliente.ValorPago;
        contaReceber.TipoObjeto = ContaReceberTipoEnum.Documento;

        contaReceber.Notas = new List<ContaReceberNota>
        {
            new()
            {
                DocumentoId = idAntecipado,
                TipoDocumento = 203,
                ValorPago = adiantamentoCliente.ValorPago
            }
        };

        _todosOsContasAReceberDoSap.Incluir(contaReceber);
        return idAntecipado;
    }

    private JsonObject ObterJson(AdiantamentoCliente adiantamentoCliente)
    {
        var json = new JsonObject();
        var docLines = new JsonArray();

        if (adiantamentoCliente.FilialId > 0)
            json.AddNew("BPL_IDAssignedToInvoice", adiantamentoCliente.FilialId);

        json.AddNew("CardCode", adiantamentoCliente.ParceiroCodigo);
        json.AddNew("CardName", adiantamentoCliente.ParceiroNome);
        json.AddNew("DocDate", adiantamentoCliente.DataDocumento.ToString("yyyy-MM-dd"));
        json.AddNew("TaxDate", adiantamentoCliente.DataLancamento.ToString("yyyy-MM-dd"));
        json.AddNew("DocDueDate", adiantamentoCliente.DataVencimento.ToString("yyyy-MM-dd"));
        json.AddNew("DownPaymentType", "dptInvoice");
        json.AddNew("PaymentMethod", adiantamentoCliente.FormaDePagamento);
        json.AddNew("Comments", adiantamentoCliente.Comentarios);

        // Each user field is sent under its own key, with its value converted by ToString.
        foreach (var campoDeUsuario in adiantamentoCliente.CamposDeUsuario)
        {
            json.AddNew(campoDeUsuario.Key, campoDeUsuario.Value.ToString());
        }

        // The document always has exactly one line: quantity 1 and a line total equal to the paid
        // amount, so a payment of 150.00 posts Quantity 1 and LineTotal 150.
        var docLine = new JsonObject();
        docLine.AddNew("Quantity", decimal.One.To<double>());
        docLine.AddNew("LineTotal", adiantamentoCliente.ValorPago.To<double>());
        docLine.AddNew("ItemCode", adiantamentoCliente.ItemCodigo);

        docLines.Add(docLine);
        json.Add("DocumentLines", docLines);

        return json;
    }

    /// <summary>
    /// Holds only DocEntry, the one response field this class reads.
    /// </summary>
    private class AdiantamentoSl
    {
        public int DocEntry { get; set; }
    }
}
