/*
 * String codes for the registration type: "1" for CPF, "2" for CNPJ.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese
{
    public class TipoInscricaoBanese
    {
        public const string Cpf = "1";
        public const string Cnpj = "2";
    }
}
