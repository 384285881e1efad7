/*
 * Codes for the file-identifier column that mark a CBR454 header as production or test.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cbr454
{
    public class BancoDoBrasilCbo250TipoAmbienteCobranca
    {
        public const string PRODUCAO = "CBR454";
        public const string TESTE = "TST454";
    }
}
