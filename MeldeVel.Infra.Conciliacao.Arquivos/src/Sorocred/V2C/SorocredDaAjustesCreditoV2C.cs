/*
 * Fixed-width layout of a DA credit-adjustment line, read by FileHelpers into the public fields in
 * declaration order. ExactLength requires every DA line to be exactly 180 characters
 * (2+10+14+10+8+4+50+3+6+12+55+6).
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sorocred.V2C
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SorocredDaAjustesCreditoV2C
    {
        /// <summary>
        /// Holds the "DA" prefix that made the selector pick this class.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroPv;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string CnpjEstabelecimento;

        /// <summary>
        /// Parsed from text to decimal by Convert2Decimal; the reader stores its absolute value.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoAjuste;

        /// <summary>
        /// Kept as text and converted by the reader with the "ddMMyyyy" format.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataAjuste;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAjuste;

        [FieldFixedLength(50), FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoMotivoAjuste;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(55), FieldAlign(AlignMode.Right, ' ')]
        public string Reservado;

        /// <summary>
        /// Since this record has no NSU, the reader uses this number as the transaction's
        /// NumeroRvRo.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
