/*
 * Defines the header record, marked "0", of a CNAB 400 remittance as a FileHelpers fixed-length
 * layout whose widths sum to 400. The constant parts are preset as field initializers, so a caller
 * mostly fills the company, date and processing fields before writing. As in the detail records,
 * fields take their columns in declaration order.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoCCBCob400Header
    {
        #region Posição: 1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";
        #endregion
        #region Posição: 2
        /// <summary>
        /// Preset to "1" in column 2, next to the "0" record marker.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaRemessa = "1";
        #endregion
        #region Posição: 3 a 24
        /// <summary>
        /// Columns 3 to 24 are split into two fields. "REMESSA" fills its seven columns exactly,
        /// while "COBRANCA" is padded with seven spaces to reach fifteen.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa = "REMESSA";
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico = "COBRANCA";
        #endregion
        #region Posição: 25 a 26
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        #endregion
        #region Posição: 27 a 44
        /// <summary>
        /// Columns 27 to 44 are also split into two fields, and "320" fills the three-column code
        /// exactly.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "320";
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco = "BANCO CCB BRASIL S.A";
        #endregion
        #region Posição: 45 a 54
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaEmpresa;
        #endregion
        #region Posição: 55 a 61
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        #endregion
        #region Posição: 62 a 64
        /// <summary>
        /// Padded with spaces on the right rather than zero-filled.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaAgencia;
        #endregion
        #region Posição: 65 a 94
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;
        #endregion
        #region Posição: 95 a 100
        /// <summary>
        /// Same ddMMyy date handling as the detail dates, so an unset value is written as "010101".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;
        #endregion
        #region Posição: 101 a 105
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;
        #endregion
        #region Posição: 106 a 108
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LiteralDensidade;
        #endregion
        #region Posição: 109 a 115
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroProcessamento;
        #endregion
        #region Posição: 116 a 149
        [FieldFixedLength(34)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        #endregion
        #region Posição: 150 a 155
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeLayout;
        #endregion
        #region Posição: 156 a 394
        [FieldFixedLength(239)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        #endregion
        #region Posição: 395 a 400
        /// <summary>
        /// Held as text, so the caller formats the number; "1" is written as "000001".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        #endregion
    }
}
