/*
 * Maps the 240-column file header line of a Bradesco CNAB 240 statement for the FileHelpers
 * engine, with one public field per column range. FileHelpers reads and writes the fields in the
 * order they are declared, and their widths add up to exactly 240. Inserting, removing or resizing
 * any field therefore shifts every column after it. Every field is kept as text except the
 * generation date, which the engine parses into a DateTime.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab240.Registros
{
    /// <summary>
    /// FieldAlign only sets the padding used when a record is written. For example, a LoteDeServico
    /// of "1" is written as "0001", while strings read from a line keep whatever padding the line
    /// held.
    /// </summary>
    [FixedLengthRecord]
    public class ExtratoCnab240BradescoHeaderArquivo
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessaRetorno;

        /// <summary>
        /// Columns 144-151 hold day, month and four-digit year with no separators. They are parsed
        /// by the built-in date converter, not the zero-tolerant converter used for the lot
        /// header's balance date.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string SeqNsa;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string LayoutArquivo;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string Densidade;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;

        [FieldFixedLength(29), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
