/*
 * Describes one fixed-length 400-column line for the FileHelpers engine, where each public field
 * takes the next run of columns in declaration order. Moving, adding or resizing a field therefore
 * shifts every later field and breaks the 400 total. Text fields stay raw strings. Dates, the lot
 * number, the amount and the sequence number are converted on read, so a malformed value in any of
 * those columns makes the whole line fail to parse.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSafra.Cnb400.Registros
{
    /// <summary>
    /// This layout has to total 400 columns, like the detail record. Field order defines the
    /// positions.
    /// </summary>
    [FixedLengthRecord()]
    public class DdaSafra400RetornoConfirmacaoRejeicao
    {
        /// <summary>
        /// Column 1; widths then accumulate from here, so CodigoInscricao takes columns 2-3 and
        /// NumInscricao 4-17.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumInscricao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodAgencia;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 38-62. Unlike the other filler fields this one is right-aligned, so a shorter
        /// value is padded with spaces on the left when written.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoExclusivo;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFornecedor;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDocumento;

        /// <summary>
        /// Columns 80-89. NumeroCompromisso further on is a separate 10-column field at columns
        /// 117-126, so the two must not be swapped.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumCompromisso;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SequenciaCompromisso;

        /// <summary>
        /// Date fields use fixed formats: the ones with "ddMMyyyy" take 8 columns, and the
        /// DataOcorrencia and DataVencimento fields use "ddMMyy" in 6 columns. Blank or zeroed
        /// values will fail to parse, because these are non-nullable DateTime fields.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataPagamento;

        /// <summary>
        /// Columns 99-106, right after DataPagamento at 91-98.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimentoComp;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NegociacaoCompromisso;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoOperacao;

        /// <summary>
        /// Columns 109-110, kept as text so a code such as 05 keeps its leading zero.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// Columns 111-116; the two-digit year is resolved to a century by .NET date parsing, not
        /// read from the line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCompromisso;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoDestino;

        /// <summary>
        /// This field is decimal and NumSequencial is int, so both must contain digits only.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal NumeroLote;

        /// <summary>
        /// Columns 136-139. This is still text, so unlike NumeroLote at 130-135 it accepts any
        /// characters.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaLote;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoPagto;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Columns 147-152, separate from DataVencimentoComp, which uses the eight-digit format.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Columns 153-165, parsed and written through TwoDecimalsConverter rather than plain
        /// decimal conversion; the zero padding applies to what the converter produces when
        /// writing.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorCompromisso;

        /// <summary>
        /// Columns 166-168; the rejection text then fills 169-273.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRejeicao;

        /// <summary>
        /// This holds the rejection text in 105 columns. Together with CodigoRejeicao it carries
        /// the reason for a rejected bill.
        /// </summary>
        [FieldFixedLength(105)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Rejeicao;

        /// <summary>
        /// Columns 274-275, right-aligned with spaces, so writing pads on the left.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;

        /// <summary>
        /// Columns 276-278, zero padded on the left when written.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoIspb;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Columns 281-310, followed by SacadorAvalista at 311-330.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeFornecedor;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalista;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDestino;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDestino;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AceiteDda;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoPessoaDda;

        /// <summary>
        /// Columns 350-364. SeuNumeroDda follows at 365-379 and Brancos6 at 380-394, leaving the
        /// last six columns for NumSequencial.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCompartPessoaDda;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumeroDda;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// Columns 395 to 400, which closes the 400-column line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumSequencial;
    }
}
