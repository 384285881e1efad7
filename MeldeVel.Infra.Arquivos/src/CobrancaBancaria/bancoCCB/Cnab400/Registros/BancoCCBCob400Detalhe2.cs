/*
 * Lays out the type-2 detail record of a CNAB 400 remittance for FileHelpers, with fields taking
 * columns in declaration order. It repeats the company identification and NossoNumero of
 * BancoCCBCob400Detalhe1 in the same columns, 2 to 28 and 63 to 70. It adds a guarantor, a
 * message, partial-payment limits and two more discounts. The widths add up to 400, so changing
 * one field means adjusting a filler to keep later columns in place.
 */
using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoCCBCob400Detalhe2
    {
        #region Posição: 1
        /// <summary>
        /// Preset to "2", the marker that separates this record from the type-1 detail in column 1.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";
        #endregion
        #region Posição: 2 a 3
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoEmpresa;
        #endregion
        #region Posição: 4 a 18
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoEmpresa;
        #endregion
        #region Posição: 19 a 28
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaEmpresa;
        #endregion
        #region Posição: 29 a 37
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        #endregion
        #region Posição: 38 a 62
        /// <summary>
        /// Space-padded here, while BancoCCBCob400Detalhe1 zero-fills the same 25 columns as
        /// NumeroCarne.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoEmpresa;
        #endregion
        #region Posição: 63 a 70
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;
        #endregion
        #region Posição: 71 a 107
        [FieldFixedLength(37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        #endregion
        #region Posição: 108 a 147
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacadorAvalista;
        #endregion
        #region Posição: 148 a 149
        /// <summary>
        /// Declared as int, so 2 is written as "02". Values must stay within two digits to fit the
        /// two columns.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoAvalista;
        #endregion
        #region Posição: 150 a 164
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacador;
        #endregion
        #region Posição: 165 a 204
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;
        #endregion
        #region Posição: 205
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PagamentoParcial;
        #endregion
        #region Posição: 206 a 207
        /// <summary>
        /// An int padded to two columns, so 6 becomes "06".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeParcelas;
        #endregion
        #region Posição: 208
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AutorizadoValorDivergente;
        #endregion
        #region Posição: 209 a 221
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMinimo;
        #endregion
        #region Posição: 222 a 234
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMaximo;
        #endregion
        #region Posição: 235 a 240
        /// <summary>
        /// Text, not a DateTime, so the caller supplies the six characters already formatted, and
        /// null becomes "000000". DataLimiteDesconto3 works the same way.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto2;
        #endregion
        #region Posição: 241 a 253
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;
        #endregion
        #region Posição: 254 a 259
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto3;
        #endregion
        #region Posição: 260 a 272
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto3;
        #endregion
        #region Posição: 273 a 394
        /// <summary>
        /// 122 columns of filler from 273 to 394. A field added above has to take its width from
        /// here so the record still ends at 400.
        /// </summary>
        [FieldFixedLength(122)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        #endregion
        #region Posição: 395 a 400
        /// <summary>
        /// The same six-column sequence slot as in the type-1 record, so 4 is written as "000004".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencial;
        #endregion
    }
}
