/*
 * Describes one 240-character CNAB 240 segment A record for FileHelpers. FileHelpers maps each
 * public field to a fixed-width column in declaration order, and the widths add up to exactly 240.
 * The bank code, record type and segment letter have preset values, so those columns are filled
 * even when the caller never sets them. Segments B and C use the same first five columns.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Remessa.Lote1
{
    /// <summary>
    /// Reordering, adding or removing a field shifts every later column, so any change must keep
    /// the total width at 240.
    /// </summary>
    [FixedLengthRecord()]
    public class Bnp240SegmentoA
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "752";

        /// <summary>
        /// Right alignment with '0' pads on the left, so lote 1 is written as 0001. The same rule
        /// applies to every zero-aligned field below.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// The column is five digits wide, so sequence numbers above 99999 do not fit.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string CodigoDoSegmentoDoRegistro = "A";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInstrucao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDaCamaraCentralizadora;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBancoBeneficiario;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaAgenciaBeneficiaria;

        /// <summary>
        /// A check digit is one character right-aligned with spaces, so an empty value is written
        /// as a single blank.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgenciaBeneficiaria;

        /// <summary>
        /// Kept as a string so leading zeros survive. It is padded on the left with zeros to twelve
        /// characters.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaContaDoBeneficiario; 
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaContaDoBeneficiario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NomeDoBeneficiario;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroDoDocumento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler2;

        /// <summary>
        /// Written as day, month and four-digit year with no separators, exactly eight characters.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(3)]
        public string TipoDeMoeda = "GALTAVEX";

        /// <summary>
        /// An amount goes through TwoDecimalsConverter and is then zero-padded on the left to
        /// fifteen characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMoeda;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento; 
        
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler3;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler4;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler5;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Comentarios;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoFinalidadeDoc;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoFinalidadeTed;

        /// <summary>
        /// Left-aligned with spaces. The two-character codes in TiposDeContaBancoBpnParibas fill
        /// this width exactly.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoContaBeneficiario;

        /// <summary>
        /// An int filler left at its default of zero is written as 0000.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Filler7;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler8;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler9;
    }
}
