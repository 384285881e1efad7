/*
 * Describes a fixed-width detail line of record type '2' for FileHelpers. It holds four
 * 80-character message lines, a second and a third discount date and amount, and account and
 * NossoNumero identification. The widths add up to exactly 400 characters, and
 * FixedMode.ExactLength makes lines of any other length fail to read.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400QUA.Registros
{
    /// <summary>
    /// Segmento de Detalhe. Deve conter:
    /// 1 registro tipo 2 para cada registro tipo 1 com código 'X' ou '3' no campo 104
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400Detalhe2Zenveren
    {
        #region Campos do Registro

        #region Código de Registro

        /// <summary>
        /// Defaults to '2', so new records carry their type code without being set.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        #endregion CÓDIGO DE REGISTRO

        #region MENSAGENS

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        #endregion MENSAGENS

        #region Compos 05 a 08

        /// <summary>
        /// Plain 6-character text rather than a DateTime, zero-filled from the left, so an empty
        /// string is written as '000000'.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        /// <summary>
        /// Positions 328-340; the decimal's text comes from TwoDecimalsConverter and is zero-filled
        /// on the left.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        #endregion Campos 05 a 08v

        #region Campos 09 a 12

        /// <summary>
        /// Positions 360-366, written as seven spaces when empty.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDigito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        #endregion Campos 09 a 12

        /// <summary>
        /// Positions 395-400, ending the record at exactly 400 characters.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        #endregion Campos do Registro
    }
}
