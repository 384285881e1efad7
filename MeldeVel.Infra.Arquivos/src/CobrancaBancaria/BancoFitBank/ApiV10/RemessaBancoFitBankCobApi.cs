/*
 * Remittance generator bound to the FitBank API layout; both overrides throw, so no remittance
 * file can be produced for this layout, whose slips are registered through the API.
 */
using FileHelpers;
using System;
using System.Collections;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFitBank.ApiV10
{
    public class RemessaBancoFitBankCobApi : BaseGerarArquivoRemessaCobranca
    {
        public RemessaBancoFitBankCobApi()
        {
            LayoutBancario = new BancoFitBankCobApiLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            throw new Exception("Remessa não implementada para esse Layout");
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new Exception("Remessa não implementada para esse Layout");
        }
    }
}
