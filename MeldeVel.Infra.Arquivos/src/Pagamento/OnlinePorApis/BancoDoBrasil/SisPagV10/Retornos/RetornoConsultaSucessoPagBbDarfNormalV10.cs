/*
 * Shapes the successful answer to a query for a normal DARF payment: the same header fields as the
 * other SisPag query results, with a decimal amount, plus lists of payment items and refunds. Each
 * item carries only a code, receiver name, own reference number and free text.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

public class RetornoConsultaSucessoPagBbDarfNormalV10
{
    /// <summary>
    /// Starting with empty lists lets callers enumerate items and refunds directly; only a later
    /// null assignment brings back a null list.
    /// </summary>
    public RetornoConsultaSucessoPagBbDarfNormalV10()
    {
        listaDevolucao = new List<DevolucaoSisPagV10>();
        listaPagamentos = new List<PagamentoDarfNormal>();
    }

    public string id { get; set; }
    public string estadoPagamento { get; set; }
    public string tipoCredito { get; set; }
    public string agenciaDebito { get; set; }
    public string contaCorrenteDebito { get; set; }
    public string digitoVerificadorContaCorrente { get; set; }
    public string inicioCartaoCredito { get; set; }
    public string fimCartaoCredito { get; set; }
    public string dataPagamento { get; set; }
    public decimal valorPagamento { get; set; }
    public string documentoDebito { get; set; }
    public string codigoAutenticacaoPagamento { get; set; }
    public string numeroDepositoJudicial { get; set; }
    public string codigoFinalidadeDOC { get; set; }
    public string codigoFinalidadeTED { get; set; }
    public List<PagamentoDarfNormal> listaPagamentos { get; set; }
    public List<DevolucaoSisPagV10> listaDevolucao { get; set; }
    public string JsonRetorno { get; set; }
}

public class PagamentoDarfNormal
{
    public string codigo { get; set; }
    public string nomeRecebedor { get; set; }
    public string seuNumero { get; set; }
    public string texto { get; set; }
}
