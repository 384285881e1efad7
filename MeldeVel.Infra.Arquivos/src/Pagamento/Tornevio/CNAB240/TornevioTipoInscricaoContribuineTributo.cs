/*
 * Holds inscription type codes 1, 2 and 4; no code 3 is defined.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240
{
    public class TornevioTipoInscricaoContribuineTributo
    {
        public const int Cnpj = 1;
        public const int Cpf = 2;
        public const int Cei = 4; 
    }
}
