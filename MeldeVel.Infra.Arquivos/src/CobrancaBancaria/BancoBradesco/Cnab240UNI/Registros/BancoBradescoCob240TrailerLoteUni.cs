using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros
{
    /// <summary>
    /// Banco Bradesco Cnab 240 - Trailler da linha lote
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob240TrailerLoteUni
    {
        /// <summary>
        /// 3 - Código do Banco na Compensação
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// 4 - Número do Lote Remessa
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// 1 - Identificação do Registro Detalhe - "5"
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "5";

        /// <summary>
        /// 9 - BRANCOS - Uso Livre do BRANCOS
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// 6 - Quantidade de Registros do Lote
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistroLote;

        /// <summary>
        /// 6 - Quantidade de títulos em cobrança simples
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaSimples;

        /// <summary>
        /// 17 - Valor total dos títulos em carteiras
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTituloCobrancaSimples;

        /// <summary>
        /// 6 - Quantidade de títulos em cobrança vinculada
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaVinculada;

        /// <summary>
        /// 17 - Valor total dos títulos em carteiras
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTituloCobrancaVinculada;

        /// <summary>
        /// 6 - Quantidade de títulos em cobrança caucionada
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaCaucionada;

        /// <summary>
        /// 17 - Valor total dos títulos em carteira
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTituloCobrancaCaucionada;

        /// <summary>
        /// 6 - Quantidade de títulos em cobrança descontada (exceto carteira 02 com rateio de crédito)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaDescontada;

        /// <summary>
        /// 17 - Valor total dos títulos em cobrança descontada (exceto carteira 02 com rateio de crédito)
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTituloCobrancaDescontada;

        /// <summary>
        /// 8 - Reservado Bradesco - Aviso de Lançamento
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoDeLancamento;

        /// <summary>
        /// 117 - BRANCOS - Uso Livre da Empresa
        /// </summary>
        [FieldFixedLength(117)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
    }
}
