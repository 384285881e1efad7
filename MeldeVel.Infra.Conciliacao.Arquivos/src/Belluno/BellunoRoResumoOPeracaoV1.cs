/*
 * Maps the operation-summary line onto 38 text fields read in declaration order, 650 characters in
 * all, the last 324 of them blank filler. No converter is declared, unlike the sale record, so
 * dates, amounts, rates and counts all arrive as raw digit strings and no value conversion can
 * fail here. Parsing and scaling are left to the code that reads these objects. Widths are
 * positional, so changing one moves every field after it.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BellunoRoResumoOPeracaoV1
    {
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCliente;

        /// <summary>
        /// Fifty characters, positions 18 to 67; an error in this width misaligns everything that
        /// follows.
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRo;

        [FieldFixedLength(09)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroEcVenda;

        /// <summary>
        /// A six-character date kept as text, like the next two fields. It is shorter than the
        /// eight-character DataLancamento below and is not parsed the way the sale record's dates
        /// are.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataResumo;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataProcessamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOriginalPrevisaoPagamento;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcelas;

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Reservado;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoTransacao;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoAjuste;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoLancamento;

        /// <summary>
        /// Eight characters of text with no date conversion applied.
        /// </summary>
        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        [FieldFixedLength(09)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroEcPagamento;

        [FieldFixedLength(09)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaOperacao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTransacao;

        /// <summary>
        /// The two totals are 16 characters wide, while the discount, net and anticipation amounts
        /// that follow are 18, so their digit counts differ.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotal;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorBruto;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorDesconto;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorLiquido;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorDescontoAntecipacao;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorLiquidoAntecipado;

        /// <summary>
        /// Five-character rates as text; where any implied decimal point falls is not set here.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaAdministrativa;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaAntecipacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDiasAntecipados;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoMoeda;

        /// <summary>
        /// Eight characters at positions 297 to 304. The other record types end with a
        /// six-character NumeroSequencialRegistro instead, and this one is not the last field.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeConta;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaPagamento;

        /// <summary>
        /// Filler covering positions 327 to 650.
        /// </summary>
        [FieldFixedLength(324)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
