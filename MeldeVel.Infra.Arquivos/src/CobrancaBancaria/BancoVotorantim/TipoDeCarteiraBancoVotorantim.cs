/*
 * Maps carteira kinds to one-character codes; the values skip "2" and "5", so they are not a
 * contiguous range.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim
{
    public class TipoDeCarteiraBancoVotorantim
    {
        public const string CobrancaSimples = "1";
        public const string CobrancaGarantia= "3";
        public const string CobrancaDescontada= "4";
        public const string CobrancaSemRegistro = "6";
    }
}
