/*
 * Plain data holder for one payment posting. Every property is a settable auto-property, with no
 * validation or logic.
 */
namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento;

public class LancamentoPagamento
{
    public int Codigo { get; set; }
    public int CodigoRetorno { get; set; }
    public int CodigoParcela { get; set; }
    public int IdLancamentoContabil { get; set; }
    public string? TipoLancamento { get; set; }
    public int NumeroDocumento { get; set; }
    public int NumeroPagamento { get; set; }
    public string? NumeroParceiro { get; set; }
    public string? NomeParceiro { get; set; }
    public int CodigoDaFilial { get; set; }
    public string? FilialDescricao { get; set; }
    public string? Observacao { get; set; }
    public int CodigoContasPagar { get; set; }
    /// <summary>
    /// LinqToDB's NotColumn leaves this property out of the table mapping, so queries never load or
    /// save it and code must fill it.
    /// </summary>
    [LinqToDB.Mapping.NotColumn]
    public int CodigoDaSerie { get; set; }
}
