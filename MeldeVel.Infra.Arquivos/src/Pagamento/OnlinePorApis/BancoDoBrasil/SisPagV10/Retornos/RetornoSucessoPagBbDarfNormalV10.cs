/*
 * Shapes the successful answer to a normal DARF payment request: request number and state, integer
 * counts and decimal totals for all and valid entries, and the entries. Each entry holds tax
 * revenue code, contributor data, assessment date, reference, principal, fine and interest
 * amounts, due date and acceptance flag as strings.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

public class RetornoSucessoPagBbDarfNormalV10
{
    public int numeroRequisicao { get; set; }
    public int estadoRequisicao { get; set; }
    public int quantidadeLancamentos { get; set; }
    public decimal valorLancamentos { get; set; }
    public int quantidadeLancamentosValidos { get; set; }
    public decimal valorLancamentosValidos { get; set; }
    /// <summary>
    /// Left null by default, unlike each entry's error list.
    /// </summary>
    public List<LancamentoDarfNormal> lancamentos { get; set; }
}

public class LancamentoDarfNormal
{
    /// <summary>
    /// Starting with an empty list means an entry without errors never needs a null check on erros.
    /// </summary>
    public LancamentoDarfNormal() =>
        erros = new List<string>();

    public string codigoIdentificadorPagamento { get; set; }
    public string nomeConvenente { get; set; }
    public string dataPagamento { get; set; }
    public string valorPagamento { get; set; }
    public string numeroDocumentoDebito { get; set; }
    public string codigoSeuDocumento { get; set; }
    public string textoDescricaoPagamento { get; set; }
    public string codigoReceitaTributo { get; set; }
    public string codigoTipoContribuinte { get; set; }
    public string numeroIdentificacaoContribuinte { get; set; }
    public string codigoIdentificadorTributo { get; set; }
    public string dataApuracao { get; set; }
    public string numeroReferencia { get; set; }
    public string valorPrincipal { get; set; }
    public string valorMulta { get; set; }
    public string valorJuroEncargo { get; set; }
    public string dataVencimento { get; set; }
    public string indicadorMovimentoAceito { get; set; }

    public List<string> erros { get; set; }
}
