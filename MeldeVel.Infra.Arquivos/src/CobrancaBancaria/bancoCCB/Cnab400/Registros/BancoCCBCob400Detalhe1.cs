/*
 * Describes the type-1 detail record of a CNAB 400 remittance as a FileHelpers fixed-length layout
 * of 400 columns, one public field per run of columns. The engine takes fields in declaration
 * order, so each field's width decides where the next starts, and the region labels record the
 * positions that result. Right alignment with '0' left-pads text with zeros, and left alignment
 * with ' ' right-pads it with spaces. Dates and amounts go through converters before that padding
 * is applied.
 */
using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB.Cnab400.Registros
{
    /// <summary>
    /// Changing a width or moving a field shifts every later column, so any edit must keep the
    /// total at 400 columns and keep the region labels in step with the new positions.
    /// </summary>
    [FixedLengthRecord]
    public class BancoCCBCob400Detalhe1
    {
        #region Posição: 1
        /// <summary>
        /// Preset to "1". The other record classes here preset "2", "0" and "9" in the same column,
        /// so this one character tells the record kinds apart.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";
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
        /// <summary>
        /// Ten columns, zero-filled on the left, so "12345" is written as "0000012345". The header
        /// has a field of the same width at 45 to 54.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresa;
        #endregion
        #region Posição: 29 a 37
        /// <summary>
        /// Left null, this filler is written as nine spaces, because FileHelpers pads an empty
        /// value with the alignment character. Brancos2 and Brancos3 work the same way.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        #endregion
        #region Posição: 38 a 62
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarne;
        #endregion
        #region Posição: 63 a 70
        /// <summary>
        /// Eight zero-filled columns. BancoCCBCob400Detalhe2 has its NossoNumero in the same
        /// columns, 63 to 70.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;
        #endregion
        #region Posição: 71 a 73
        /// <summary>
        /// Three zero-filled columns, like TotalDeParcelas after it, so parcel 2 of 12 is written
        /// as "002" and then "012".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;

        #endregion
        #region Posição: 74 a 76
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDeParcelas;

        #endregion
        #region Posição: 77 a 107
        [FieldFixedLength(31)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        #endregion
        #region Posição: 108
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;
        #endregion
        #region Posição: 109 a 110
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;
        #endregion
        #region Posição: 111 a 120
        /// <summary>
        /// Space-padded on the right, unlike the zero-filled fields around it.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        #endregion
        #region Posição: 121 a 126
        /// <summary>
        /// FileHelpers' date converter writes this as day, month and two-digit year, always six
        /// characters, so no FieldAlign is needed. An unset DateTime holds DateTime.MinValue, which
        /// this format writes as "010101" rather than zeros. DataEmissao, DataAplicacao and
        /// DataLimiteBoleto behave the same way.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime Vencimento;
        #endregion
        #region Posição: 127 a 139
        /// <summary>
        /// The thirteen columns hold the text returned by TwoDecimalsConverter, and the zero fill
        /// only pads that text out to the full width. The other amounts in this record use the same
        /// pair of attributes.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTitulo;
        #endregion
        #region Posição: 140 a 142
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobrador;
        #endregion
        #region Posição: 143 a 147
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;
        #endregion
        #region Posição: 148 a 149
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;
        #endregion
        #region Posição: 150
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Aceite;
        #endregion
        #region Posição: 151 a 156
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;
        #endregion
        #region Posição: 157 a 158
        /// <summary>
        /// Left-aligned with spaces, so an instruction left unset is written as two blanks, not
        /// "00". Instrucao2 is handled the same way.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Instrucao1;
        #endregion
        #region Posição: 159 a 160
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Instrucao2;
        #endregion
        #region Posição: 161 a 173
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorJurosDia;
        #endregion
        #region Posição: 174 a 179
        /// <summary>
        /// Plain text rather than a DateTime, so the caller must pass it already formatted. A null
        /// or empty value is written as "000000".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto1;
        #endregion
        #region Posição: 180 a 192
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;
        #endregion
        #region Posição: 193 a 205
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;
        #endregion
        #region Posição: 206 a 218
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;
        #endregion
        #region Posição: 219 a 220
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;
        #endregion
        #region Posição: 221 a 235
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;
        #endregion
        #region Posição: 236 a 275
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;
        #endregion
        #region Posição: 276 a 315
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoPagador;
        #endregion
        #region Posição: 316 a 327
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoPagador;
        #endregion
        #region Posição: 328 a 335
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;
        #endregion
        #region Posição: 336 a 350
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Praca;
        #endregion
        #region Posição: 351 a 352
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;
        #endregion
        #region Posição: 353
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoMulta;
        #endregion
        #region Posição: 354 a 359
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataAplicacao;
        #endregion
        #region Posição: 360 a 372
        /// <summary>
        /// Goes through the same amount converter as the money fields, although it holds a
        /// percentage.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal PercentualMulta;
        #endregion
        #region Posição: 373 a 378
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataLimiteBoleto;
        #endregion
        #region Posição: 379
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BloquearPagamento;
        #endregion
        #region Posição: 380 a 391
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        #endregion
        #region Posição: 392 a 393
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Prazo;
        #endregion
        #region Posição: 394
        /// <summary>
        /// Preset to 9, a single digit that fills its one column, so the zero fill never applies.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoMoeda = 9;
        #endregion
        #region Posição: 395 a 400
        /// <summary>
        /// The int's digits are zero-filled to six columns, so 3 becomes "000003". The header and
        /// trailer keep their sequence in the same columns, 395 to 400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencial;
        #endregion
    }
}
