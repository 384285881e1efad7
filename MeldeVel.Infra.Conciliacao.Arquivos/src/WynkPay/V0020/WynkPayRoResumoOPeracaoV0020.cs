using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay.V0020
{
    /// <summary>
    /// FileHelpers maps fields by declaration order, so each field's width sets the start of the
    /// next; the widths sum to 650, matching the last field ending at position 650.
    /// AllowVariableLength lets shorter lines still parse, leaving trailing fields unfilled.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength, null)]
    public class WynkPayRoResumoOPeracaoV0020
    {
        // layout: V1.1 - Obtida em: 27/05/2024
        [FieldFixedLength(02)][FieldAlign(AlignMode.Left, ' ')] public string TipoDeRegistro; // 001 0001 0002 01
        /// <summary>
        /// The trailing comments give start position, start, end and format or fixed value; here 3
        /// + 15 - 1 = 17, so the next field starts at 18.
        /// </summary>
        [FieldFixedLength(15)][FieldAlign(AlignMode.Left, ' ')] public string CnpjCliente; // 003 0003 0015 N/A
        /// <summary>
        /// Right-aligned with '0', so leading zeros are the padding character and are trimmed on
        /// read.
        /// </summary>
        [FieldFixedLength(50)][FieldAlign(AlignMode.Right, '0')] public string NumeroRo; // 018 0018 0067 00
        [FieldFixedLength(09)][FieldAlign(AlignMode.Right, '0')] public string NumeroEcVenda; // 068 0068 0076 N/A
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public string DataResumo; // 077 0077 0082 ddmmaa
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public string DataProcessamento; // 083 0083 0088 ddmmaa
        /// <summary>
        /// For sales this repeats the date carried in record type 2; the comment's note for
        /// payments is cut short.
        /// </summary>
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public string DataOriginalPrevisaoPagamento; // 089 0089 0094 Para vendas = data em Reg.2 - Para Pagtos
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string MeioCaptura; // 095 0095 0096 01=POS 02=POS VIRTUAL 03=API 04=TransLink 05=Checkout 06=PDV
        /// <summary>
        /// Codes here are looked up in the record type 3 table, bytes 50-51, not in fixed
        /// constants.
        /// </summary>
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string Produto; // 097 0097 0098 Com codigo de Produto na Tabela Reg.3 Bytes 50-51
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string Bandeira; // 099 0099 100 Com codigo de Bandeira na Tabela Reg.3 Bytes 32-33
        [FieldFixedLength(08)][FieldAlign(AlignMode.Right, '0')] public string NumeroTerminal; // 101 0101 0108 N/A
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string NumeroDaParcela; // 109 0109 0110 N/A
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string NumeroParcelas; // 111 0111 0112 N/A
        [FieldFixedLength(05)][FieldAlign(AlignMode.Right, '0')] public string Reservado; // 113 0113 0117 N/A
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public string TipoTransacao; // 118 0118 0118 1=Normal, 2=Ajustes  Eletronico, 3=Ajustes Financeiros
        [FieldFixedLength(04)][FieldAlign(AlignMode.Right, '0')] public string NumeroDoAjuste; // 119 0119 0122 N/A
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public string TipoLancamento; // 123 0123 0123 0=Previsão, 1=Liquidação, 2=Liquidação Antecipada
        /// <summary>
        /// Eight digits with a four-digit year, unlike the six-digit ddmmaa dates above.
        /// </summary>
        [FieldFixedLength(08)][FieldAlign(AlignMode.Right, '0')] public string DataLancamento; // 124 0124 0131 ddmmaaaa - Data do Crédito ou Pagamento
        [FieldFixedLength(09)][FieldAlign(AlignMode.Right, '0')] public string NumeroEcPagamento; // 132 0132 0140 N/A
        [FieldFixedLength(09)][FieldAlign(AlignMode.Right, '0')] public string NumeroDaOperacao; // 141 0141 0149 NSU
        [FieldFixedLength(08)][FieldAlign(AlignMode.Right, '0')] public string QuantidadeTransacao; // 150 0150 0157 N/A
        /// <summary>
        /// Amounts stay as digit strings with no decimal point; scaling is left to whoever converts
        /// them.
        /// </summary>
        [FieldFixedLength(16)][FieldAlign(AlignMode.Right, '0')] public string ValorTotal; // 158 0158 0173 N/A
        [FieldFixedLength(16)][FieldAlign(AlignMode.Right, '0')] public string ValorBruto; // 174 0174 0189 Valor Bruto do pagamento
        /// <summary>
        /// Discount and net amounts are 18 wide while total and gross are 16, so they cannot share
        /// one parse width.
        /// </summary>
        [FieldFixedLength(18)][FieldAlign(AlignMode.Right, '0')] public string ValorDesconto; // 190 0190 0207 N/A
        [FieldFixedLength(18)][FieldAlign(AlignMode.Right, '0')] public string ValorLiquido; // 208 0208 0225 Valor Liquido do pagamento
        [FieldFixedLength(18)][FieldAlign(AlignMode.Right, '0')] public string ValorDescontoAntecipacao; // 226 0226 0243 N/A
        [FieldFixedLength(18)][FieldAlign(AlignMode.Right, '0')] public string ValorLiquidoAntecipado; // 244 0244 0261 N/A
        /// <summary>
        /// Four implied decimals: "01500" stands for 0.1500.
        /// </summary>
        [FieldFixedLength(05)][FieldAlign(AlignMode.Right, '0')] public string TaxaAdministrativa; // 262 0262 0266 4 decimais
        [FieldFixedLength(05)][FieldAlign(AlignMode.Right, '0')] public string TaxaAntecipacao; // 267 0267 0271 N/A
        [FieldFixedLength(03)][FieldAlign(AlignMode.Right, '0')] public string NumeroDiasAntecipados; // 272 0272 0274 N/A
        [FieldFixedLength(03)][FieldAlign(AlignMode.Right, '0')] public string Banco; // 275 0275 0277 Banco do CNPJ do cliente
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public string Agencia; // 278 0278 0283 N/A
        [FieldFixedLength(11)][FieldAlign(AlignMode.Right, '0')] public string Conta; // 284 0284 0294 N/A
        /// <summary>
        /// Left-aligned with spaces, unlike the zero-padded numeric fields around it.
        /// </summary>
        [FieldFixedLength(02)][FieldAlign(AlignMode.Left, ' ')] public string IdentificacaoMoeda; // 295 0295 0296 N/A
        [FieldFixedLength(08)][FieldAlign(AlignMode.Right, '0')] public string NumeroSequencial; // 297 0297 0304 N/A
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string TipoDeConta; // 305 0305 0306 01=Credito em Conta Corrente, 02=Credito em Poupanca, 03=DOC, 04=TED, 05=Doc/Ted
        [FieldFixedLength(20)][FieldAlign(AlignMode.Right, '0')] public string ContaPagamento; // 307 0307 0326 N/A
        /// <summary>
        /// Filler up to position 650; keeping it makes the declared record 650 wide.
        /// </summary>
        [FieldFixedLength(324)][FieldAlign(AlignMode.Left, ' ')] public string Brancos; // 327 0327 0650 N/A
    }
}
