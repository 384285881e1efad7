/*
 * Registration-type codes for Safra CNAB 400, where the supplier codes swap the company numbers,
 * plus the person-type letters F and J.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400
{
    public class TipoDeInscricaoEmpresaSafra400
    {
        public const int CNPJ = 1;
        public const int CPF = 2;
        public const int CNPJFornecedor = 2;
        public const int CPFForncedor = 1;

        public const string FISICA = "F";
        public const string JURIDICA = "J";
    }

}
