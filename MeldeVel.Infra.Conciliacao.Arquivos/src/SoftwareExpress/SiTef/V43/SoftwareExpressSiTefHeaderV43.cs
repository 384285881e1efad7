/*
 * Maps one semicolon-delimited header line onto nine string fields, which FileHelpers fills in
 * declaration order, so reordering fields changes which column each one receives.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.SiTef.V43
{
    [DelimitedRecord(";")]
    public class SoftwareExpressSiTefHeaderV43
    {
        public string TipoDeRegistro;
        public string DataDaCriacao;
        public string HoraDaCriacao;
        public string DataInicial;
        public string DataFinal;
        public string VersaoDoArquivo;
        public string CodigoIdentRede;
        public string IdentificacaoArquivo;
        public string SequencialRegistroArquivo;
    }
}
