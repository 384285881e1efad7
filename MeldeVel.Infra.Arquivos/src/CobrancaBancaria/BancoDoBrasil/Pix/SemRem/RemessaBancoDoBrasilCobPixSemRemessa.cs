/*
 * Binds a remittance generator to the Pix no-remittance layout; calling either of its two
 * generation hooks throws an Exception, so no remittance file is produced for this layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Pix.SemRem
{
    public class RemessaBancoDoBrasilCobPixSemRemessa : BaseGerarArquivoRemessaCobranca
    {
        public RemessaBancoDoBrasilCobPixSemRemessa()
        {
            LayoutBancario = new BancoDoBrasilCobPixSemRemessaLayout();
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
