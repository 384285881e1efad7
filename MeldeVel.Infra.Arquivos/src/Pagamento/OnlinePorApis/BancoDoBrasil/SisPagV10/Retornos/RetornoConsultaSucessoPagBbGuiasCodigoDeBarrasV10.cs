/*
 * Shapes the successful answer to a query for a barcode guide payment: the shared header with a
 * decimal amount, plus lists of payment items and refunds. Each item keeps a code, receiver name,
 * own number and text.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

public class RetornoConsultaSucessoPagBbGuiasCodigoDeBarrasV10
{
    /// <summary>
    /// Both lists begin empty so readers can loop without a null check unless a null is assigned
    /// afterwards.
    /// </summary>
    public RetornoConsultaSucessoPagBbGuiasCodigoDeBarrasV10()
    {
        listaPagamentos = new List<PagamentoGuiasCodigoDeBarras>();
        listaDevolucao = new List<DevolucaoSisPagV10>();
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
    public List<PagamentoGuiasCodigoDeBarras> listaPagamentos { get; set; }
    public List<DevolucaoSisPagV10> listaDevolucao { get; set; }
    public string JsonRetorno { get; set; }
}

public class PagamentoGuiasCodigoDeBarras
{
    public string codigo { get; set; }
    public string nomeRecebedor { get; set; }
    public string seuNumero { get; set; }
    public string texto { get; set; }
}
