/*
 * Holds carteira codes for this bank as single-digit string constants, visible only within this
 * assembly.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB
{
    internal class TipoDeCarteiraBancoCCB
    {
	public const string CobrancaSimples = "1";
	public const string CobrancaCaucionadaDC = "3";
	public const string CobrancaCaucionadaCC = "4";
	public const string CobrancaDescontada = "6";
    }
}
