/*
 * Maps one 400-character detail line of a Unicred CNAB400 return file for FileHelpers, which reads
 * the fields strictly in declaration order, so each field's width fixes the offsets of all the
 * fields after it. The line holds the registration data, account, nosso número, occurrence code
 * and date, due date, amounts, collecting bank and agency, credit date, fee, the customer's own
 * number, rejection reasons and the file sequence. Amounts go through TwoDecimalsConverter, and
 * only the due date is parsed as a date; the other dates stay as six raw characters.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoUnicredCob400Detalhe1Retorno
    {
        /// <summary>
        /// The record type is first, at position 1, and defaults to "1" for detail lines.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Positions 2–3; the 14-digit registration number follows at 4–17.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoEmpresa;                                      

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]        
        public string AgenciaDigito;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaDigito;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoDoBeneficiario;

        /// <summary>
        /// Positions 46–62, left-aligned, so trailing spaces are padding.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoDoBanco1;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoDoBanco2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoDoBanco3;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoDoBanco4;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Fixo1;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Fixo2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Fixo3;

        /// <summary>
        /// Positions 109–110; DataDaOcorrencia follows at 111–116 as raw text.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaOcorrencia;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Fixo4;

        /// <summary>
        /// Positions 147–152 in ddMMyy form; text that does not match this format makes FileHelpers
        /// raise a conversion error for the line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Positions 153–165; the amounts at 228–279 and 306–318 are also 13 characters wide each.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobrador;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Fixo5;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoCredito;

        /// <summary>
        /// Positions 182–188, only seven characters wide, unlike the other amounts.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaBancaria;

        [FieldFixedLength(39)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Fixo6;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosDeMora;

        [FieldFixedLength(26)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito;

        /// <summary>
        /// Positions 319–326, aligned left with '0' as the fill character.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string MotivoRejeicao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InstrucaoOrigem;

        [FieldFixedLength(66)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Fixo7;

        /// <summary>
        /// Positions 395–400, which end the 400-character line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
