/*
 * Maps the type-1 detail record of a CNAB 400 return file to a FileHelpers fixed-length layout of
 * 400 columns, taken by fields in declaration order. Positions differ from the remittance detail
 * even where names match: NossoNumero sits at 130 to 137 and SeuNumero at 120 to 129. When a line
 * is read, each field is assigned from its columns, so the initializers on TipoDeRegistro,
 * CodigoBanco and Moeda only matter when the class is written. Amounts pass through
 * TwoDecimalsConverter, and most dates through FileHelpers' ddMMyy date converter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoCCBCob400Detalhe1Retorno
    {
        #region Posição: 1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";
        #endregion
        #region Posição: 2 a 3
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;
        #endregion
        #region Posição: 4 a 17
        /// <summary>
        /// Fourteen columns padded with trailing spaces, one column narrower than the company
        /// inscription in the remittance records.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;
        #endregion
        #region Posição: 18 a 20
        /// <summary>
        /// Preset to "320", but reading a line fills it from columns 18 to 20.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "320";
        #endregion
        #region Posição: 21 a 30
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoEmpresa;
        #endregion
        #region Posição: 31 a 40
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        #endregion
        #region Posição: 41 a 65
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoEmpresa;
        #endregion
        #region Posição: 66 a 73
        /// <summary>
        /// Eight zero-filled columns at 66 to 73, the same width as NossoNumero further on.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoTitulo;
        #endregion
        #region Posição: 74 a 110
        [FieldFixedLength(37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        #endregion
        #region Posição: 111
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;
        #endregion
        #region Posição: 112 a 113
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;
        #endregion
        #region Posição: 114 a 119
        /// <summary>
        /// Parsed against the exact ddMMyy pattern, so a column of zeros does not read as a date
        /// here, unlike DataCredito below.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;
        #endregion
        #region Posição: 120 a 129
        /// <summary>
        /// Ten columns with zero fill, whereas the type-1 remittance record pads its SeuNumero with
        /// spaces.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SeuNumero;
        #endregion
        #region Posição: 130 a 137
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;
        #endregion
        #region Posição: 138 a 139
        /// <summary>
        /// First of five two-column text slots running from 138 to 147.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;
        #endregion
        #region Posição: 140 a 141
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao2;
        #endregion
        #region Posição: 142 a 143
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao3;
        #endregion
        #region Posição: 144 a 145
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao4;
        #endregion
        #region Posição: 146 a 147
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao5;
        #endregion
        #region Posição: 148 a 149
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InstrucaoAceita;
        #endregion
        #region Posição: 150 a 155
        /// <summary>
        /// Read with the same ddMMyy converter as DataOcorrencia.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;
        #endregion
        #region Posição: 156 a 168
        /// <summary>
        /// Thirteen columns handed to TwoDecimalsConverter. Every amount from here to ValorLiquido
        /// uses the same converter and zero fill.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;
        #endregion
        #region Posição: 169 a 173
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;
        #endregion
        #region Posição: 174 a 175
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;
        #endregion
        #region Posição: 176 a 188
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaDeCobranca;
        #endregion
        #region Posição: 189 a 201
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;
        #endregion
        #region Posição: 202 a 214
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosDesconto;
        #endregion
        #region Posição: 215 a 227
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;
        #endregion
        #region Posição: 228 a 240
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;
        #endregion
        #region Posição: 241 a 253
        /// <summary>
        /// Thirteen columns of space filler between ValorAbatimento and ValorPago, held as text so
        /// they need no conversion.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        #endregion
        #region Posição: 254 a 266
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;
        #endregion
        #region Posição: 267 a 279
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosDeMora;
        #endregion
        #region Posição: 280 a 292
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;
        #endregion
        #region Posição: 293 a 298
        /// <summary>
        /// Credit date in ddMMyy; zero-filled or blank columns read as DateTime.MinValue.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(typeof(DataOuZerosConverter), "ddMMyy")]
        public DateTime DataCredito;
        #endregion
        #region Posição: 299 a 311
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorLiquido;
        #endregion
        #region Posição: 312 a 351
        /// <summary>
        /// Forty space-padded columns. The next forty, Brancos4, are filler.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;
        #endregion
        #region Posição: 352 a 391
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
        #endregion
        #region Posição: 392
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ImpressaoBoleto;
        #endregion
        #region Posição: 393
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
        #endregion
        #region Posição: 394
        /// <summary>
        /// Declared as int. The preset 9 only matters when the record is written; reading takes the
        /// digit in column 394.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int Moeda = 9;
        #endregion
        #region Posição: 395 a 400
        /// <summary>
        /// Six zero-filled columns at 395 to 400, held as a string rather than the int used by the
        /// remittance detail records.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
        #endregion
    }
}
