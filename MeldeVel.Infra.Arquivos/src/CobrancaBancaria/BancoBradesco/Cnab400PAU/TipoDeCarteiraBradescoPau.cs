/*
 * Holds the Bradesco portfolio codes as string constants: "1", "2", "4" and "5".
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU
{
    public class TipoDeCarteiraBradescoPau
    {
        public const string TipoCarteiraNormal = "1";
        public const string TipoCarteiraDescontada = "2";
        public const string TipoCarteiraVinculada = "4";
        public const string TipoCarteiraGarantida = "5";
    }
}
