/*
 * Holds three string constants used as title prefixes for six-position-agreement Banco do Brasil
 * CNAB 400 records.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6
{
    public class BancoDoBrasilCbr641Covenio6PrefixoTitulo
    {
        public const string PrefixoSd = "SD";
        public const string PrefixoAiu = "AIU";
        public const string PrefixoAi = "AI";
    }
}
