/*
 * String codes for how a title is registered with bank 637: not informed, registered or
 * unregistered.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik {
    public class FormaCadastramentoTituloBancoIxmevik {
        public const string NaoInformado = "0";
        public const string CobrancaRegistrada = "1";
        public const string CobrancaSemRegistro = "2";
    }
}
