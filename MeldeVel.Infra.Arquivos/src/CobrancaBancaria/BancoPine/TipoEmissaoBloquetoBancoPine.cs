/*
 * Codes for who issues the slip, with the bank processing registration: bank "1", client "2".
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine
{
    public class TipoEmissaoBloquetoBancoPine
    {
        public const string BancoEmiteEProcessaRegistro = "1";
        public const string ClienteEmiteBancoProcessaRegistro = "2";
    }
}
