/*
 * Describes one 240-character segment R line of a CNAB 240 collection batch as public fields that
 * FileHelpers maps in declaration order, so each field starts where the widths above it end. The
 * class holds no logic: a writer fills the fields and FileHelpers pads each one to its width,
 * while a reader gets them filled from the text. Record type "3" and segment letter "R" are
 * preset, and every other string starts null and is written as pure padding unless set.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240.Registros
{
    /// <summary>
    /// ExactLength makes FileHelpers reject a line whose length differs from the total of the field
    /// widths. Here that total is 240: 17 header characters, 24 for each discount block, then the
    /// remaining fields up to the 9 closing blanks.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoVotorantimCob240SegmentoR
    {

        #region Header do Registro

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco; //3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico; //4

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = @"3"; //1

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote; //5

        [FieldFixedLength(1)]
        public string Segmento = @"R"; //1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; //1

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa; //2

        #endregion

        #region Desconto 2

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto2; //1

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2; //8

        /// <summary>
        /// The amount goes through TwoDecimalsConverter instead of FileHelpers' default decimal
        /// conversion, so that converter decides the digits placed in the 15 characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;

        #endregion

        #region Desconto 3
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto3; // 1

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3; // 8

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto3;
        #endregion

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoMulta; //1

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMulta; //8

        /// <summary>
        /// Unlike the discount amounts, the fine amount is a plain string, so the caller supplies
        /// the digits already formatted; a shorter value such as "1250" is written as eleven zeros
        /// followed by 1250.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorMulta; //15

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoSacado; //10

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3; //40

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4; //40

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //20

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoBoleto; //3

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrenciaSacado; //5

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoContaDebito; //3

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia; //5

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito; //1

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrenteparaDebito; //12

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito; //1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgContaDigito; //1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoDebitoAutomatico; //1

        /// <summary>
        /// These blanks end the record at character 240, so resizing or reordering any field above
        /// shifts every later position and changes the total that ExactLength checks.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; //9
    }
}
