/*
 * Maps segment R, a 240-character detail line with a second and third discount, the multa, two
 * message fields and a debit account, onto fields that FileHelpers lays out in declaration order.
 * Under the ExactLength rule every line read must be exactly 240 characters.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAmazoniaCob240SegmentoR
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

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto2;

        /// <summary>
        /// Dates in this record are plain text, not DateTime, so the caller supplies the eight
        /// characters. The '0' alignment writes a value of "0" as "00000000".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto3;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;

        /// <summary>
        /// Unlike the two discount amounts, ValorMulta has no converter. The text given is written
        /// as is, only padded with zeros on the left to 15 characters in columns 75-89.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorMulta;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoSacado;

        /// <summary>
        /// Two 40-character message fields, columns 100-139 and 140-179, padded with spaces on the
        /// right.
        /// </summary>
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
        /// Columns 208-231 start with a three-digit bank, followed by agency, digit, 12-digit
        /// account, digit and combined digit. These use the same widths and padding as segment P's
        /// columns 18-37.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoDebito;
        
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
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentAvisoDebito;

        /// <summary>
        /// Nine spaces in columns 232-240 complete the 240-character line.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
