/*
 * Maps the 500-character trailer line of the fixed-width payment file; its widths, in declaration
 * order, sum to 500.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.PagFor
{
    [FixedLengthRecord()]
    public class RegistroTrailler
    {
        /// <summary>
        /// Padding with '9' means an empty identifier is written as '9'.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '9')]
        public string IdentificacaoDoRegistro;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeRegistros;

        /// <summary>
        /// Seventeen columns formatted by TwoDecimalsConverter instead of the default decimal
        /// conversion.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TotalDosValoresDePagamento;

        [FieldFixedLength(470), FieldAlign(AlignMode.Right, ' ')]
        public string Reserva;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencial;
    }
}
