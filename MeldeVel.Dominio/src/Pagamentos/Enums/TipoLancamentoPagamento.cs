/*
 * Declares TipoLancamentoPagamento as a BaseParaEnumerador over TipoTransferenciaPadraoEnum,
 * adding nothing.
 */
namespace MeldeVel.Dominio.Pagamentos.Enums
{
	public class TipoLancamentoPagamento : Comum.Enumeradores.BaseParaEnumerador<TipoTransferenciaPadraoEnum>{}
}
