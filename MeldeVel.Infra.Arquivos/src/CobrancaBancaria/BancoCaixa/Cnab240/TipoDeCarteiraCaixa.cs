/*
 * Holds the one-character portfolio codes "1", "3" and "4" as compile-time constants, which
 * callers copy in when they build.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240
{
    public class TipoDeCarteiraCaixa
	{
        #region Constantes
        
        public const string CobrancaSimples = "1";
        public const string CobrancaCaucionada = "3";
        public const string CobrancaDescontada = "4";

        #endregion
    }
}
