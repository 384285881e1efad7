/*
 * Reads the closing line into two string fields, in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.SiTef.V43
{
    [DelimitedRecord(";")]
    public class SoftwareExpressSiTefTrailerV43
    {
        public string TipoDeRegistro;
        public string SequencialRegistroArquivo;
    }
}
