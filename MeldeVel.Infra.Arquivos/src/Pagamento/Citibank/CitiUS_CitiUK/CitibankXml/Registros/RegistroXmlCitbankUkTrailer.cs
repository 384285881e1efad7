/*
 * A comma-delimited FileHelpers record with one string field, given beside the header type to the
 * UK XML remessa generator's MultiRecordEngine.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.CitiUS_CitiUK.CitibankXml.Registros
{

    [DelimitedRecord(",")]
    public class RegistroXmlCitbankUkTrailer
    {
        #region #Campo 01 a 05 - Linha em Branco

#pragma warning disable 0649

        public String LinhaEmBranco;

#pragma warning restore 0649

        #endregion
    }

}
