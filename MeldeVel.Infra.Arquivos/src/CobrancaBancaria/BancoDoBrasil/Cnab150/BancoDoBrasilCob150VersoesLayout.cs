/*
 * Layout version code kept as the two-character string "04".
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150
{
    public class BancoDoBrasilCob150VersoesLayout
    {
        public const string VERSAO04 = "04";
    }
}
