/*
 * Describes the 240-character segment L line, which opens with the shared 14-character prefix and
 * letter "L". Next come the document's issue date, kind and acceptance flag, the bank processing
 * date, and the bank-use, portfolio and currency columns. Currency quantity and due date follow,
 * then five 13-character money columns for face value, rebate, discount, late interest and fine.
 * The line ends with a 20-character inscription, a 44-character bar code and 23 blanks. Unlike
 * segments A and J, it has no Ocorrencia column.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Retorno.Lote2
{
    [FixedLengthRecord]
    public class Hsbc240RetornoDetalheDoSegmentoL
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "L";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// EmissaoDocumento, DataProcessamentoTituloBanco and DataVencimento are DateTime fields.
        /// Each is written and parsed as eight digits: day, month and four-digit year.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime EmissaoDocumento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EspecieDocumento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataProcessamentoTituloBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDoBanco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CarteiraCobranca;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeMoeda;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Zero-padded text, the same as QuantidadeMoeda in segment J, so no decimal conversion is
        /// applied.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// The five money columns sit at characters 81–93, 96–108, 111–123, 126–138 and 141–153,
        /// with two blanks before each. Each is run through TwoDecimalsConverter and zero-padded on
        /// the left.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNominalDoTitulo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InscricaoFavorecido;

        /// <summary>
        /// Left-aligned with spaces, whereas segment J declares its bar code with no FieldAlign. A
        /// shorter value here is padded to 44 characters with trailing spaces.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(23)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;
    }
}
