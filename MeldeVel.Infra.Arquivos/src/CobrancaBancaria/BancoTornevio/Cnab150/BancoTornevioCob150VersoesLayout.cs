/*
 * Two layout version codes, kept as two-character compile-time string constants.
 */
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150
{
    public class BancoTornevioCob150VersoesLayout
    {
        public const string VERSAO05 = "05";

        public const string VERSAO06 = "06";
    }
}
