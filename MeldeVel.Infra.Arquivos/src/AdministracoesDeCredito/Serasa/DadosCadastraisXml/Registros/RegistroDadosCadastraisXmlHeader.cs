/*
 * FileHelpers record type with one comma-delimited string field, listed in both engines of this
 * layout.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.DadosCadastraisXml.Registros
{
    [DelimitedRecord(",") ]
    public class RegistroDadosCadastraisXmlHeader
    {
        public string LinhaEmBranco;
    }
}
