/*
 * String codes for who issues or delivers the slip, from "1" to "8", with no constant for "6".
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public class TipoEmitenteDoBoleto
    {
        public const string BancoEmite = "1";
        public const string ClienteEmite = "2";
        public const string BancoPreemiteEClienteComplementa = "3";
        public const string BancoReemite = "4";
        public const string BancoNaoReemite = "5";
        public const string BancoEmitenteAberta = "7";
        public const string BancoEmitenteAutoenvelopavel = "8";
    }
}
