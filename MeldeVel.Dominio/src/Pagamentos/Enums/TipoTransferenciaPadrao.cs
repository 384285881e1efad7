/*
 * Declares TipoTransferenciaPadrao as a BaseParaEnumerador over TipoTransferenciaPadraoEnum,
 * adding nothing.
 */
namespace MeldeVel.Dominio.Pagamentos.Enums
{
	public class TipoTransferenciaPadrao : Comum.Enumeradores.BaseParaEnumerador<TipoTransferenciaPadraoEnum> { }
}
