/*
 * Maps the 200-character trailer line of a Safra CNAB 200 statement onto public fields: an account
 * count, a record count, total debit and credit amounts, and the same trailing three fields as the
 * other records.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab200.Registros
{
    /// <summary>
    /// 1+5+6+18+18+141+2+3+6 adds up to 200, and ExactLength rejects any line of another length.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab200SafraTraillerArquivo
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Codigo;

        /// <summary>
        /// The two counts stay strings, so leading zeros are kept and nothing checks that they are
        /// numeric.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdContas;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdRegistros;

        /// <summary>
        /// The totals at positions 13 to 30 and 31 to 48 both pass through TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDebito;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorCredito;

        [FieldFixedLength(141)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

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
