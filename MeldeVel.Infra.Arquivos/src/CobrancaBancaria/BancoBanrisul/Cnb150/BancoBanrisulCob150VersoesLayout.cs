/*
 * Holds the layout version code as a two-character string constant.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150
{
    public class BancoBanrisulCob150VersoesLayout
    {
        public const string VERSAO05 = "05";
    }
}
