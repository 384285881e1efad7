/*
 * Maps one semicolon-delimited rejected-transaction line through FileHelpers, filling the string
 * fields from the columns in the order they are declared. The layout repeats the sale columns up
 * to the capture medium but has no credit, bank or fee columns, and adds the rejection code and
 * description before the record sequence number.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.SiTef.V43
{
    [DelimitedRecord(";")]
    public class SoftwareExpressSiTefDetalhesRejeitadoV43
    {
        public string TipoDeRegistro;
        public string IdentificadorTransacao;
        public string CodigoEstabelecimento;
        public string DataVenda;
        public string NumeroResumo;
        public string NumeroComprovante;
        public string NsuSiTef;
        public string NumeroCartao;
        public string ValorBruto;
        public string TotalParcelas;
        public string TipoProduto;
        public string Captura;
        public string CodigoIdentRede;
        public string CodLojaSiTef;
        public string CodigoAutorizacao;
        public string CupomFiscal;
        public string CodigoBandeira;
        public string DataVendaSiTef;
        public string HoraVendaSiTef;
        public string Pdv;
        public string NumeroResumoUnico;
        public string IndicaArquivoRecuperacao;
        public string HoraVenda;
        public string MeioCaptura;
        /// <summary>
        /// Inserting a field anywhere above would shift these two onto the wrong columns.
        /// </summary>
        public string CodigoRejeicao;
        public string DescricaoRejeicao;
        public string SequencialRegistroArquivo;
    }
}
