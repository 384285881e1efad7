/*
 * Adds nothing of its own. All behavior comes from BaseParaEnumerador for
 * RetornoCobrancaStatusEnum.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public class RetornoCobrancaStatus : BaseParaEnumerador<RetornoCobrancaStatusEnum>
	{
	}
}
