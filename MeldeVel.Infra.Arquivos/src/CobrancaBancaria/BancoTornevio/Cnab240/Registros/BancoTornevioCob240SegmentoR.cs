/*
 * Defines the column layout of one segment R line, which holds two extra discounts, a fine, two
 * 40-column messages, a payment limit date and a debit account. The fields are laid out in
 * declaration order and add up to exactly 240 columns. The discount amounts are decimals converted
 * by TwoDecimalsConverter. The fine amount and every date are strings that the caller must supply
 * already formatted. A new instance starts with TipoDeRegistro "3" and Segmento "R".
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoTornevioCob240SegmentoR
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "R";
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;
        /// <summary>
        /// The second discount, the third discount and the fine each follow the same pattern: a
        /// one-column code, an eight-column date string, then a 15-column amount. Together they
        /// span columns 18–89.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto2;
        /// <summary>
        /// The date columns here are strings, so no date format is enforced. An empty value is
        /// written as eight zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;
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
        /// ValorMulta is a plain zero-padded string, not a decimal run through
        /// TwoDecimalsConverter. The caller must supply text already in its first column form.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorMulta;
        /// <summary>
        /// InformacaoSacado, Mensagem3 and Mensagem4 are left-aligned text filled with trailing
        /// spaces, covering columns 90–179. Text longer than a field's width doesn't fit its
        /// columns.
        /// </summary>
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
        /// <summary>
        /// DataLimitePagamento is another unconverted eight-column string, at columns 200–207.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimitePagamento;
        /// <summary>
        /// These debit fields are right-aligned with '0' as the padding character, so a short value
        /// gets zeros added on the left. For example, "12" in three columns becomes "012".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoDebito;
        /// <summary>
        /// The debit account block spans columns 208–231: bank, agency, agency DAC, account,
        /// account DAC, combined DAC and IdentAvisoDebito.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDac;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDebitoDac;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;
        /// <summary>
        /// IdentAvisoDebito is left-aligned but pads with '0', so an empty value is written as "0".
        /// In a single column the alignment side makes no other difference.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string IdentAvisoDebito;
        /// <summary>
        /// Brancos3 covers columns 232–240, which closes the 240-column line.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
