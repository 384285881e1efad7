/*
 * Maps a 200-character Safra CNAB 200 opening-balance line onto public fields: the company and
 * account, a type, a volume number, the balance date and amount, and a debit/credit marker. The
 * date, amount and marker share their positions with the transaction and closing-balance records.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab200.Registros
{
    /// <summary>
    /// The widths add up to 200, and ExactLength rejects any line of another length.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab200SafraSaldoInicialZero
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Codigo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodInscricaoEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumInscricaoEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaEmpresa;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Tipo;

        /// <summary>
        /// Positions 43 to 47 are kept as a zero-padded string, followed by filler up to position
        /// 80.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Volume;

        [FieldFixedLength(33)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        /// <summary>
        /// Positions 81 to 86, with a two-digit year as in the other six-character dates.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataSaldoInical;

        /// <summary>
        /// Positions 87 to 104 are converted by TwoDecimalsConverter, and the marker follows at
        /// 105.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal SaldoIncial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DebitoCredito;

        /// <summary>
        /// Positions 106 to 189. Its 84 characters also cover the position that the closing-balance
        /// record uses for Status.
        /// </summary>
        [FieldFixedLength(84)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Servico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumSequencial;
    }
}
