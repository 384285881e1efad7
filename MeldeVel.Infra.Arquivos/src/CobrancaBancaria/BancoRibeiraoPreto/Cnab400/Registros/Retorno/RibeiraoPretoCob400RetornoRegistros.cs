/*
 * Maps the 400-character lines of a CNAB400 return file onto two FileHelpers fixed-length records,
 * the detail and the trailer. FileHelpers reads and writes fields in declaration order, so each
 * field's position is the sum of the widths before it. Both classes add up to exactly 400, and
 * inserting, removing or resizing a field shifts every later column. FieldAlign sets padding on
 * write: right-aligned fields get leading zeros, left-aligned ones trailing spaces.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Detail line columns include 1–2 inscription type, 62–72 company nosso número, 107 wallet,
    /// 108–109 occurrence code and 146–151 due date. The record ends with the sequence at 394–399
    /// and the record code at 400.
    /// </summary>
    [FixedLengthRecord]
    public class RibeiraoPretoCob400RegistroTransacaoRetorno
    {
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string CodigoInscricaoEmpresa;

        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string NumeroInscricaoEmpresa;

        [FieldFixedLength(20)] [FieldAlign(AlignMode.Left, ' ')] public string CodigoEmpresa;

        [FieldFixedLength(25)] [FieldAlign(AlignMode.Left, ' ')] public string UsoDaEmpresa;

        [FieldFixedLength(11)] [FieldAlign(AlignMode.Right, '0')] public string NossoNumeroEmpresa;

        [FieldFixedLength(9)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Left, ' ')] public string NossaCarteira;

        [FieldFixedLength(9)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos2;

        [FieldFixedLength(13)] [FieldAlign(AlignMode.Left, ' ')] public string NossoNumeroDoCorrespondente;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Carteira;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string CodigoOcorrencia;

        /// <summary>
        /// This date and DataVencimento use the built-in date converter with the six-character
        /// ddMMyy pattern, so the year has two digits.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataDaOcorrencia;

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string SeuNumero;

        [FieldFixedLength(20)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos3;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Amount fields are 13 characters each, right-aligned with zeros, and pass through
        /// TwoDecimalsConverter. The seven of them sit at 152–164, 175–187 and 214–278.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string CodigoBanco;

        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public string Agencia;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string DigitoAgencia;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string Especie;
        
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaDeCobranca;

        [FieldFixedLength(26)] [FieldAlign(AlignMode.Left, ' ')] 
        public string Brancos4;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Descontos;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosMoraMulta;

        /// <summary>
        /// Zeros (279–291) and Brancos5 (292–375) are filler; CodigoMoeda sits at 376 and
        /// ErrosRetorno at 377–384.
        /// </summary>
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] public string Zeros;
        [FieldFixedLength(84)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos5;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string CodigoMoeda;
        [FieldFixedLength(8)] [FieldAlign(AlignMode.Left, ' ')] public string ErrosRetorno;

        /// <summary>
        /// The credit date at 385–390 goes through DataOuZerosConverter instead of the built-in
        /// date converter, with the same ddMMyy pattern.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(typeof(DataOuZerosConverter), "ddMMyy")]
        public DateTime DataDoCredito;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string Zeros2;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string NumeroSequencial;

        /// <summary>
        /// The record code is the last column, 400; the "1" initializer applies only to records
        /// created in code, since reading a line replaces it with the file's character.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "1";
    }

    /// <summary>
    /// Trailer line: return code at 1, service at 2–3, bank at 4–6, zeros at 7–104, blanks at
    /// 105–393, sequence at 394–399 and record code at 400.
    /// </summary>
    [FixedLengthRecord]
    public class RibeiraoPretoCob400TrailerRetorno
    {
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string CodigoRetorno;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string CodigoServico;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string CodigoBanco;

        [FieldFixedLength(98)] [FieldAlign(AlignMode.Right, '0')] public string Zeros;

        [FieldFixedLength(289)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string NumeroSequencial;

        /// <summary>
        /// As in the detail record, "9" is only the default for trailers built in code.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string codigoRegistro = "9";
    }
}
