/*
 * Remittance generator for the PagarMe API layout that wires in the layout and rejects file
 * generation, because both engine and record creation throw.
 */
using System;
using System.Collections;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.PagarMeApi
{
    public class RemessaBancoBradescoCobPagarMeApi : BaseGerarArquivoRemessaCobranca
    {
        public RemessaBancoBradescoCobPagarMeApi()
        {
            LayoutBancario = new BancoBradescoCobPagarMeApiLayout();
        }

        /// <summary>
        /// Any attempt to build the file fails here, before any records are requested.
        /// </summary>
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
