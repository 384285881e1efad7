/*
 * Describes the 240-character header line that opens a CNAB240 payment file for this bank, as a
 * FileHelpers fixed-length record. FileHelpers reads and writes the fields in declaration order,
 * and each field takes exactly the width set by FieldFixedLength. The widths add up to 240
 * (3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+5+20+20+29), so adding, removing or resizing a
 * field shifts every later column. FieldAlign gives the side and character used to pad a value
 * that is shorter than its width.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoMercantil240HeaderArquivo
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Right-aligned with zeros, so a lote code of "1" is written as "0001".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// This field is one digit here, while the segment N records give the same field two
        /// digits.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Zero-filled on the left to 14 characters, so an 11-digit number gets three leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Right-aligned with a space, so an empty digit is written as a single blank.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoArquivoRemessaRetorno ;

        /// <summary>
        /// Date and time are separate columns of 8 and 6 characters. On reading, HoraDaGeracao
        /// takes only the time of day from the file, because the HHmmss pattern has no date part.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracao;

        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDaGeracao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequenciaNsa;

        /// <summary>
        /// Defaults to "103", which already fills all three characters, so no padding applies.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoArquivo = "103";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string DesidadeDoArquivo;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string ResevadoBanco;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;

        [FieldFixedLength(29), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
    }
}
