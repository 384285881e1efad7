/*
 * Title registration form codes, held as single-digit strings; 0 means not informed.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF
{
    public class FormaCadastramentoTituloBancoItauIxmevik
    {
        public const string NaoInformado = "0";

        public const string CobrancaRegistrada = "1";

        public const string CobrancaSemRegistro = "2";
    }
}
