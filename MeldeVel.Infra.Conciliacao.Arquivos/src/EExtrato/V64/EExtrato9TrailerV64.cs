/*
 * Maps the 240-character closing line, the same length as the header. Its record count and five
 * 13-character totals are kept as raw strings rather than converted like the detail amounts, so
 * checking them against the records needs a separate conversion.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.EExtrato.V64
{
    [FixedLengthRecord()]
    public class EExtrato9TrailerV64
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        /// <summary>
        /// The six-digit record count sits at 1–6 and is zero-padded when written.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalBruto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalAdministracao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalAntecipacao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalAjusteCredito;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalAjusteDebito;

        [FieldFixedLength(168)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;
    }
}
