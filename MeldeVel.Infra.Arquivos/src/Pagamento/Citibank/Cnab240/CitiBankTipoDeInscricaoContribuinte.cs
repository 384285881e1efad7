/*
 * Two-character contributor registration type codes for Citibank CNAB 240 payment files, held as
 * strings so each keeps its leading zero.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240
{
    public class CitiBankTipoDeInscricaoContribuinte
    {
        public const string Cnpj = "01";
        public const string Cpf = "02";
        public const string NitPisPasep = "03";
        public const string Cei = "04";
        public const string Nb = "06";
        public const string NroDoTitulo = "07";
        public const string Debcad = "08";
        public const string Referencia = "09";
    }
}
