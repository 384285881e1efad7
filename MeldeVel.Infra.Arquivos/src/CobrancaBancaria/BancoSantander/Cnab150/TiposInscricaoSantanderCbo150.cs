/*
 * Holds the one-character CNPJ and CPF registration type codes.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150
{
    public class TiposInscricaoSantanderCbo150
    {
        public const string CNPJ = "1";
        public const string CPF = "2";
    }
}
