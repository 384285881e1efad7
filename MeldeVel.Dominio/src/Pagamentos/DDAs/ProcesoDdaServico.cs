/*
 * Declares ProcesoDdaServico as a BaseParaEnumerador over ProcessoDdaServicoEnum, adding nothing.
 */
namespace MeldeVel.Dominio.Pagamentos.DDAs
{
	public class ProcesoDdaServico : Comum.Enumeradores.BaseParaEnumerador<ProcessoDdaServicoEnum> { }
}
