/*
 * Maps one semicolon-delimited transaction line onto thirty-two string fields, which FileHelpers
 * fills in declaration order, so each field's position is its column index. All values, including
 * card number, amounts, dates and hours, stay as unparsed text.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.SiTef.V43
{
    [DelimitedRecord(";")]
    public class SoftwareExpressSiTefTransacoesAntecipadasV43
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
        public string CodigoLojaSiTef;
        public string CodigoAutorizacao;
        public string CupomFiscal;
        public string CodigoBandeira;
        /// <summary>
        /// DataVendaSiTef and HoraVendaSiTef are separate columns from DataVenda and HoraVenda.
        /// </summary>
        public string DataVendaSiTef;
        public string HoraVendaSiTef;
        public string Pdv;
        public string NumeroResumoUnico;
        public string IndicaArquivoRecuperacao;
        /// <summary>
        /// HoraVenda sits far from DataVenda in column order. Moving it next to DataVenda would
        /// shift every later column.
        /// </summary>
        public string HoraVenda;
        public string MeioCaptura;
        public string ParcelaAntecipada;
        public string SubtipoDaTransacao;
        public string DataCreditoAntecipado;
        public string TipoPlano;
        public string SubProduto;
        public string NsuHostSiTef;
        public string DataCaptura;
        public string SequencialRegistroArquivo;
    }
}
