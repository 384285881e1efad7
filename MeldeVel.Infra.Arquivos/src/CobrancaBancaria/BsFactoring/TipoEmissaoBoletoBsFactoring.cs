/*
 * Holds the two string codes that say whether the bank or the client issues the boleto.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring
{
    public class TipoEmissaoBoletoBsFactoring
    {
        public const string BancoEmiteEProcessaRegistro = "1";
        public const string ClienteEmiteBancoProcessaRegistro = "2";
    }
}
