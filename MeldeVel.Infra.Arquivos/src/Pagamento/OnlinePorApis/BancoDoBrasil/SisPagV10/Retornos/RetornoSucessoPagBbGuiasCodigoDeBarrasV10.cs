/*
 * Shapes the successful answer to a barcode guide payment request: header counts and totals, then
 * entries with beneficiary, barcode, date, amount, references, description and acceptance flag as
 * strings.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

public class RetornoSucessoPagBbGuiasCodigoDeBarrasV10
{
    public int numeroRequisicao { get; set; }
    public int estadoRequisicao { get; set; }
    public int quantidadeLancamentos { get; set; }
    public decimal valorLancamentos { get; set; }
    public int quantidadeLancamentosValidos { get; set; }
    public decimal valorLancamentosValidos { get; set; }
    public List<LancamentoGuiasCodigoDeBarras> lancamentos { get; set; }
}

public class LancamentoGuiasCodigoDeBarras
{
    /// <summary>
    /// Every entry begins with an empty error list, while the header's lancamentos list is left
    /// null until assigned.
    /// </summary>
    public LancamentoGuiasCodigoDeBarras() =>
        erros = new List<string>();

    public string codigoIdentificadorPagamento { get; set; }
    public string nomeBeneficiario { get; set; }
    public string codigoBarras { get; set; }
    public string dataPagamento { get; set; }
    public string valorPagamento { get; set; }
    public string numeroDocumentoDebito { get; set; }
    public string codigoSeuDocumento { get; set; }
    public string descricaoPagamento { get; set; }
    public string indicadorAceite { get; set; }
    public List<string> erros { get; set; }
}
