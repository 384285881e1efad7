/*
 * Shapes the successful answer to a Banco do Brasil query for a boleto payment: a header with the
 * payment's state, debit account, date and decimal amount, plus lists of paid boleto items and
 * refunds. The constructor fills both lists with empty instances, so code can read Count or loop
 * over them without a null check as long as nothing assigns null later. Item values such as
 * nominal amount, interest and discount are strings, unlike the header amount, so any arithmetic
 * on them needs a parse first.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

public class RetornoConsultaSucessoPagBbBoletoV10
{
    /// <summary>
    /// Both lists start empty; assigning null through a setter, for instance by a deserializer
    /// reading an explicit null, still replaces them.
    /// </summary>
    public RetornoConsultaSucessoPagBbBoletoV10()
    {
        listaDevolucao = new List<DevolucaoSisPagV10>();
        listaPagamentos = new List<PagamentoBoleto>();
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
    public List<PagamentoBoleto> listaPagamentos { get; set; }
    public List<DevolucaoSisPagV10> listaDevolucao { get; set; }
    public string JsonRetorno { get; set; }
}

public class PagamentoBoleto
{
    public string codigo { get; set; }
    public string nossoDocumento { get; set; }
    public string seuDocumento { get; set; }
    public string tipoPessoaBeneficiario { get; set; }
    public string documentoBeneficiario { get; set; }
    public string nomeBeneficiario { get; set; }
    public string tipoPessoaPagador { get; set; }
    public string documentoPagador { get; set; }
    public string nomePagador { get; set; }
    public string tipoPessoaAvalista { get; set; }
    public string documentoAvalista { get; set; }
    public string nomeAvalista { get; set; }
    public string dataVencimento { get; set; }
    public string dataAgendamento { get; set; }
    public string valorNominal { get; set; }
    public string valorMoraMulta { get; set; }
    public string valorDesconto { get; set; }
    public string texto { get; set; }
}
