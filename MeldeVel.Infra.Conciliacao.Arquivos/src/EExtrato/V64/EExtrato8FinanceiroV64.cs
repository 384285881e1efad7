/*
 * Describes a financial-entry line for FileHelpers in exact-length mode, 246 characters long. Its
 * leading identifiers up to Bandeira, and its credit amount at 49–61, match the adjustment
 * record's positions. It has no debit amount, so NumeroLote starts at 62, and a one-character
 * entry type follows the lot number. ValorCredito is the only field converted, via
 * Convert2Decimal. The rest stay padded raw strings, since no FieldTrim is declared.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.EExtrato.V64
{
    [FixedLengthRecord()]
    public class EExtrato8FinanceiroV64
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Autorizacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrParcelas;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operadora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorCredito;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLote;

        /// <summary>
        /// The entry type is a single character at 82, kept as text. Nothing here restricts which
        /// values are accepted.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoLancamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoLoja;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaLoja;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoLojaCapitura;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AreaDoCliente;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        /// <summary>
        /// Reservado at 220–245 is right-aligned with '0', unlike the space-filled reserved areas
        /// of the other records. Writing a shorter value therefore fills the rest with leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(26)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Reservado;
    }
}
