/*
 * Single-digit string codes for portfolio types; "5" is absent, and the class has default internal
 * visibility, unlike its public siblings.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc
{
    class TipoDeCarteiraBancoAbc
    {
        public const string CobrancaSimples = "1";
        public const string CobrancaVinculada = "2";
        public const string CobrancaCaucionada = "3";
        public const string TituloDescontado = "4";
        public const string CobrancaExpressa = "6";
    }
}
