/*
 * Declares part of a partial class derived from TabelasOperadoraCartao, adding the private
 * constant OperadoraPadrao.
 */
namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.EExtrato;

public partial class TabelasDaEExtrato : Conciliacao.ConciliacaoDeCartao.TabelasOperadoraCartao
{
    /// <summary>
    /// Private, so only this class's partial declarations can read it.
    /// </summary>
    private const string OperadoraPadrao = "1";
}
