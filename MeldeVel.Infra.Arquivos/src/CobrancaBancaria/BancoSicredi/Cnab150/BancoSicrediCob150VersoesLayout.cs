/*
 * Holds the layout version code written into the CNAB 150 file header.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150
{
    public class BancoSicrediCob150VersoesLayout
    {
        public const string VERSAO04 = "04";
    }
}
