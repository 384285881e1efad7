/*
 * Declares the 200-character fixed-width FileHelpers record for the previous-balance line of the
 * Deb558/Deb668 statement. Fields map to consecutive character blocks in declaration order, so any
 * width change shifts every later field. The first 42 characters (registration code, holder,
 * agency, account and record type) and the closing service, COMPE code and sequence blocks have
 * the same widths as in the current-balance record, and the balance date and amount sit at the
 * same positions there too.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Deb558Deb668.Registros
{
    [FixedLengthRecord()]
    public class ExtratoDeb558Deb668RegistroSaldoAnterior
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Inscricao;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PrefixoAgencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDoCliente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoDaContaDoCliente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// Amounts are parsed with TwoDecimalsConverter; FieldAlign only sets how shorter values
        /// are padded when the record is written.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal ValorBloqueadoIndeterminado;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroOrdemExtrato;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Six characters in ddMMyy form; with a two-digit year, the century is chosen by the
        /// culture's calendar rule when parsed.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date,"ddMMyy")]
        public DateTime DataSaldoAnterior;

        /// <summary>
        /// This balance is 18 characters wide, one more than the blocked amounts around it.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal SaldoAnterior;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusConta;

        /// <summary>
        /// The four blocked amounts follow in the order 4 to 9 days, 3 days, 2 days and 1 day, each
        /// 17 characters wide.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal ValorBloqueado04A09Dias;

        [FieldFixedLength(17)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal ValorBloqueado03Dias;

        [FieldFixedLength(17)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal ValorBloqueado02Dias;

        [FieldFixedLength(17)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal ValorBloqueado01Dia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// A second date with a four-digit year in ddMMyyyy form, at characters 182 to 189 counting
        /// from 1.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date,"ddMMyyyy")]
        public DateTime DataSaldoAnterior2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCompeBb;

        /// <summary>
        /// The last six characters, kept as text and zero-filled on the left when written.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;
    }
}
