/*
 * Fixed-width layout of a DD debit-adjustment line, read by FileHelpers into the public fields in
 * declaration order. It shares its first twelve fields with the DA record and then adds card,
 * authorization, NSU and sale-date fields. ExactLength requires every line to be exactly 180
 * characters (2+10+14+10+8+4+50+3+6+12+16+6+6+8+19+6).
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sorocred.V2C
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SorocredDdAjustesDebitoV2C
    {
        /// <summary>
        /// Holds the "DD" prefix that made the selector pick this class.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroPv;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string CnpjEstabelecimento;

        /// <summary>
        /// Parsed to decimal by Convert2Decimal; the reader uses its absolute value for gross, net
        /// and adjustment amounts alike.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoAjuste;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataAjuste;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAjuste;

        /// <summary>
        /// Joined with CodigoAjuste as "code - description" to form the transaction's MotivoAjuste.
        /// </summary>
        [FieldFixedLength(50), FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoMotivoAjuste;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(16), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Autorizacao;

        /// <summary>
        /// Converted to an integer by the reader. A value above zero makes the adjustment group by
        /// Nsu and also becomes NumeroRvRo.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        /// Parsed by the reader as "ddMMyyyy" into the transaction date.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDaVenda;

        [FieldFixedLength(19), FieldAlign(AlignMode.Right, ' ')]
        public string Reservado;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
