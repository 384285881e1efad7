/*
 * Maps one 240-character fixed-width line marked with segment letter R onto public fields.
 * FileHelpers reads and writes these fields in declaration order, and each field takes exactly its
 * FieldFixedLength characters. Codes and dates are right-aligned and zero-padded when written, and
 * free text is left-aligned and space-padded. The two discount amounts pass through
 * TwoDecimalsConverter. The widths sum to 240: 17 control characters (3+4+1+5+1+1+2) and then 223
 * for the rest. Changing any width or the field order shifts every later column.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoViacredCob240SegmentoR
    {
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(3)]
        public string Banco;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(4)]
        public string LoteDeServico;

        /// <summary>
        /// These defaults mark a new record as a detail line of type 3 with segment R. When a line
        /// is read, the values found in the file replace them.
        /// </summary>
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(5)]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "R";

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(1)]
        public string Brancos;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(2)]
        public string AcaoRemessa;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string CodigoDesconto2;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(8)]
        public string DataDesconto2;

        /// <summary>
        /// TwoDecimalsConverter turns the 15 characters into a decimal and back, so the text form
        /// of the amount is decided there. ValorDesconto3 works the same way.
        /// </summary>
        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public decimal ValorDesconto2;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string CodigoDesconto3;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(8)]
        public string DataDesconto3;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public decimal ValorDesconto3;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string CodigoMulta;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(8)]
        public string DataMulta;

        /// <summary>
        /// Unlike the discount amounts, the fine amount stays plain text with no converter. The
        /// caller's string is written as given and padded with trailing spaces to 15 characters.
        /// </summary>
        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(15)]
        public string ValorMulta;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(10)]
        public string InformacaoPagador;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(40)]
        public string Mensagem1;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(40)]
        public string Mensagem2;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(20)]
        public string Brancos2;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(8)]
        public string CodigoOcorrenciaPagador;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(3)]
        public string BancoDebito;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(5)]
        public string AgenciaDebito;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(1)]
        public string AgenciaDebitoDigito;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(12)]
        public string ContaDebito;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(1)]
        public string ContaDebitoDigito;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(1)]
        public string Brancos6;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string AvisoDebitoAutomatico;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(9)]
        public string Brancos7;
    }
}
