/*
 * Shapes the successful answer to a boleto payment request: a request number and state, integer
 * counts with decimal totals for submitted and valid entries, and the list of entries. Each entry
 * keeps barcode, document numbers, amounts and the payer, beneficiary and guarantor data as
 * strings, alongside its own list of error messages.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

public class RetornoSucessoPagBbBoletoV10
{
    public int numeroRequisicao { get; set; }
    public int estadoRequisicao { get; set; }
    public int quantidadeLancamentos { get; set; }
    public decimal valorLancamentos { get; set; }
    public int quantidadeLancamentosValidos { get; set; }
    public decimal valorLancamentosValidos { get; set; }
    /// <summary>
    /// Not initialised here, so it stays null unless assigned; callers must check before looping.
    /// </summary>
    public List<LancamentoBoleto> lancamentos { get; set; }
}

public class LancamentoBoleto
{
    /// <summary>
    /// Each entry starts with an empty error list, so an entry with no errors shows Count zero
    /// rather than null.
    /// </summary>
    public LancamentoBoleto() =>
        erros = new List<string>();

    public string codigoIdentificadorPagamento { get; set; }
    public string numeroDocumentoDebito { get; set; }
    public string numeroCodigoBarras { get; set; }
    public string dataPagamento { get; set; }
    public string valorPagamento { get; set; }
    public string descricaoPagamento { get; set; }
    public string codigoSeuDocumento { get; set; }
    public string codigoNossoDocumento { get; set; }
    public string valorNominal { get; set; }
    public string valorDesconto { get; set; }
    public string valorMoraMulta { get; set; }
    public string codigoTipoPagador { get; set; }
    public string documentoPagador { get; set; }
    public string nomePagador { get; set; }
    public string codigoTipoBeneficiario { get; set; }
    public string documentoBeneficiario { get; set; }
    public string nomeBeneficiario { get; set; }
    public string codigoTipoAvalista { get; set; }
    public string documentoAvalista { get; set; }
    public string nomeAvalista { get; set; }
    public string indicadorAceite { get; set; }

    public List<string> erros { get; set; }
}
