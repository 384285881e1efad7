/*
 * Maps one 240-column CNAB detail line, segment R, onto public fields that FileHelpers reads and
 * writes in declaration order, so each field starts one column after the widths above it add up.
 * The widths total exactly 240, as in every segment class here, so changing a width or reordering
 * fields shifts every later column and breaks the line length.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240.Registros
{
    /// <summary>
    /// Segmento R - Detalhe - Controle 002
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSafraCob240SegmentoR
    {

        /// <summary>
        /// Columns 1 to 3; zero-filled on the left when written, so a short code gains leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// Columns 4 to 7; a batch number of 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// Column 8, defaulted to "3", so a newly created record writes this value unless the
        /// caller overwrites it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// Column 14, defaulted to "R" for new instances.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "R";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        /// <summary>
        /// Columns 27 to 41; the decimal passes through TwoDecimalsConverter instead of
        /// FileHelpers' default number handling, and the written text is zero-filled on the left to
        /// 15.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto3;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;

        /// <summary>
        /// Columns 75 to 89; held as text, unlike the other amounts, so no converter runs and the
        /// caller supplies the digits, which are zero-filled on the left to 15.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorMulta;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoSacado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrenciaSacado;

        /// <summary>
        /// Columns 208 to 210; unlike Banco at the start, this is left-aligned with spaces, so a
        /// short value is not zero-filled.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BancoDebito;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDac;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDebitoDac;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentAvisoDebito;

        /// <summary>
        /// Columns 232 to 240, closing the line at its full width.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
