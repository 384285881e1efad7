using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros
{
    /// <summary>
    /// Lot trailer, 240 columns: 3+4+1+9+6+18+18+171+10. Its count and sum must match the detail
    /// records written in the same lot.
    /// </summary>
    [FixedLengthRecord()]
    public class BankOfAmerica240TrailerDoLote
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteServiço;

        /// <summary>
        /// Record type at column 8, after the lot number.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoRegistro = "5";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistrosLote;

        /// <summary>
        /// Eighteen columns, wider than the fifteen-column amounts in the segments, so it holds the
        /// sum of many payment values.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal SomatoriaValores;

        /// <summary>
        /// No converter: a zero decimal is written as "0" padded to eighteen zeros.
        /// </summary>
        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
        public decimal Zeros;

        [FieldFixedLength(171), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
