/*
 * Registers the Santander PIX-without-remittance layout but produces no file, because both
 * generation overrides throw.
 */
using System;
using System.Collections;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Pix.SemRem
{
    public class RemessaBancoSantanderCobPixSemRemessa : BaseGerarArquivoRemessaCobranca
    {
        public RemessaBancoSantanderCobPixSemRemessa()
        {
            LayoutBancario = new BancoSantanderCobPixSemRemessaLayout();
        }
        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Any request for the engine or the record list raises this Exception, so no
            // remittance can be generated for this layout.
            throw new Exception("Remessa não implementada para esse Layout");
        }
        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new Exception("Remessa não implementada para esse Layout");
        }
    }
}
