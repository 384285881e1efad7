/*
 * Registration-type codes for the company; the contributor variants swap the CPF and CNPJ values.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.CNAB240
{
    public class TiposInscricaoDaEmpresa
    {
        public const int CPF = 1;

        public const int CNPJ = 2;

        public const int CEI = 4; //OBRA

        public const int CPFContrinuinte = 2;

        public const int CNPJContribuinte = 1;
    }
}
