/*
 * Maps one 168-character adjustment line, which FileHelpers reads field by field in declaration
 * order. The three monetary amounts are turned into decimals by Convert2Decimal, and every other
 * field stays as text. Like the other record classes here, it starts with a two-character
 * TipoDeRegistro and ends with a six-character SequencialRegistro.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.CredSystem.V16B
{
    [FixedLengthRecord()]

    public class SoftwareExpressCredSystemAjAjustesV16B
    {        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;
        /// <summary>
        /// Dates in this record stay as raw eight-character strings; only DataArquivo in the A0
        /// header goes through a date converter.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacaoOriginal;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuAjuste;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoLancamento;    
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoAjuste;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAjuste;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoMotivoAjuste;
        /// <summary>
        /// The three amounts are 11 characters each and start at zero-based offsets 109, 120 and
        /// 131 (2+15+12+8+2+12+8+6+1+8+1+1+3+30 = 109 before the first one), so changing any
        /// earlier width moves all of them.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoAjuste;
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDescontoAjuste;
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAjuste;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
         [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        /// <summary>
        /// Unlike Banco and Agencia, the account field is left-aligned with spaces, so on output it
        /// is padded on the right instead of zero-filled on the left.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrente;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
