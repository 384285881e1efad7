/*
 * Remessa generator bound to the Pix API layout; both file-building overrides throw, so any
 * remessa generation for this layout ends in an exception.
 */
using System.Collections;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.PixApi
{
    public class RemessaBancoItauCobPixApi : BaseGerarArquivoRemessaCobranca
    {
        public RemessaBancoItauCobPixApi()
        {
            LayoutBancario = new BancoItauCobPixApiLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            throw new System.Exception("Remessa não implementada para esse Layout");
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new System.Exception("Remessa não implementada para esse Layout");
        }
    }
}
