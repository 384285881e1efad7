/*
 * String codes telling whether the bank or the client issues the boleto.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6
{
    public class TipoEmissaoBoletoBancoC6
    {
        public const string BancoEmiteEProcessaRegistro = "1";
        public const string ClienteEmiteBancoProcessaRegistro = "2";
    }
}
