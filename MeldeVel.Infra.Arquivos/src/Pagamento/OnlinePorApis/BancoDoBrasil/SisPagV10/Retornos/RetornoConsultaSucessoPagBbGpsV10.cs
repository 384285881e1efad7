/*
 * Shapes the successful answer to a query for a GPS payment: the shared header with its decimal
 * amount, plus lists of items and refunds. Each item keeps contributor type and identification,
 * competence month and year, and the INSS and monetary update amounts as strings, so arithmetic on
 * them needs an explicit parse first.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

public class RetornoConsultaSucessoPagBbGpsV10
{
    /// <summary>
    /// Both lists are created here so a result with no items or refunds reads as empty rather than
    /// null.
    /// </summary>
    public RetornoConsultaSucessoPagBbGpsV10()
    {
        listaDevolucao = new List<DevolucaoSisPagV10>();
        listaPagamentos = new List<PagamentoGps>();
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
    public List<PagamentoGps> listaPagamentos { get; set; }
    public List<DevolucaoSisPagV10> listaDevolucao { get; set; }
    public string JsonRetorno { get; set; }
}

public class PagamentoGps
{
    public string codigo { get; set; }
    public string tipoContribuinte { get; set; }
    public string identificacaoContribuinte { get; set; }
    public string identificacaoGPS { get; set; }
    public string mesAnoCompetencia { get; set; }
    public string valorINSS { get; set; }
    public string valorAtualizacaoMonetaria { get; set; }
    public string texto { get; set; }
}
