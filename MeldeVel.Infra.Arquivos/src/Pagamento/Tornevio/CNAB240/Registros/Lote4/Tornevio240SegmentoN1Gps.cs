/*
 * Describes one 240-column GPS payment detail line (segment N) for FileHelpers, which maps each
 * public field, in declaration order, to a fixed slice of the line. Field order is column order,
 * so moving or resizing a field shifts every later column. The widths sum to exactly 240, and
 * ExactLength makes reading reject lines of any other length. Defaults set bank code 756, record
 * type 3, segment N and tax code 17 on every new instance.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote4
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Tornevio240SegmentoN1Gps
    {
        [CampoObrigatorio]
        [FieldFixedLength(03)] 
        public string CodigoDoBanco = "756"; 

        /// <summary>
        /// Zero padded to four columns, so lote 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote; 

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3"; 

        /// <summary>
        /// Sequence within the lote, zero padded to five columns: 12 becomes 00012.
        /// </summary>
        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "N"; //Fixar conteúdo

        /// <summary>
        /// 17 is TornevioTipoDeTributo.TipoTributoGps, stored here as an int and zero-padded to two
        /// columns.
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Tributo = 17; //Fixar conteúdo

        /// <summary>
        /// This single column holds one digit, which fits every value in TornevioTipoDeMovimento.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// The string constants in TornevioCodigoDeInstrucaoDeMovimento must be parsed to int. Zero
        /// padding turns 9 back into "09".
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;//fixar concteúdo brancos

        /// <summary>
        /// Written as day, month and four-digit year with no separators, filling all 8 columns.
        /// </summary>
        [FieldFixedLength(08)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// The text from TwoDecimalsConverter is right aligned and zero padded to 15 columns;
        /// ValorDoTributo, ValorOutraEntidade and ValorAtualizacaoMonetaria use the same setup.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        /// <summary>
        /// This is a string, so an int from TornevioTipoInscricaoContribuineTributo must be
        /// converted first; zero padding then turns "1" into "01".
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Right aligned and zero padded, so an 11-character value gets three leading zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Only the month and four-digit year are written; the day part of the DateTime is not
        /// kept.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime Competencia;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTributo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOutraEntidade;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAtualizacaoMonetaria; // fixar conteúdo zeros

        /// <summary>
        /// Left aligned with spaces, so leaving it null or empty fills all 45 columns with blanks.
        /// </summary>
        [FieldFixedLength(45)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno; //fixar conteúdo brancos
    }
}
