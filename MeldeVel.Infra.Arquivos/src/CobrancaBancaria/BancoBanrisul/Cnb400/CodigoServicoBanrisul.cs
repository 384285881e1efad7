/*
 * Two four-character service code strings, one for test and one for production.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400
{
    public class CodigoServicoBanrisul
    {
        public const string TESTE = "8808";
        public const string PRODUCAO = "0808";
    }
}
