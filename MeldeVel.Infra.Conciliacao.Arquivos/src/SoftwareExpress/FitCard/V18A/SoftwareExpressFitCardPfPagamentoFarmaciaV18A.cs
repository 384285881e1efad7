namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.FitCard.V18A
{
    using FileHelpers;
    using MeldeVel.Infra.Tipos.Extensoes;

    /// <summary>
    /// Layout of the Pf pharmacy payout record. Each line must be exactly 228 characters, in
    /// declaration order; for example, CnpjDaIndustria takes columns 208–222. SinalRepasse is a
    /// separate one-character column, because the amount fields carry no sign. A '-' marks a charge
    /// or refund and a blank marks a payout, so the value must be negated by the caller when the
    /// sign is '-'. CodigoDaIndustria and CnpjDaIndustria come zero-filled for payouts and filled
    /// in for reconciliation. Unlike Cp and Cv, Bandeira, CodigoProduto and CodigoAutorizacao are
    /// zero-filled on the right here.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SoftwareExpressFitCardPfPagamentoFarmaciaV18A
    {
        //------------------------

        /// <summary>
        /// Campo fixo setar sempre 'Pf'
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        //------------------------

        /// <summary>
        /// Número do PV da Software Express
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;

        //------------------------

        /// <summary>
        /// Número único gerado pela FITCard quando do processamento
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        //------------------------

        /// <summary>
        /// Data em que foi gerado o NSU.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        //------------------------

        /// <summary>
        /// Hora em que foi gerado o NSU.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        //------------------------

        /// <summary>
        /// Sempre = 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoLancamento;

        //------------------------

        /// <summary>
        /// Data em que o recebimento ficará no extrato para o PDV.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        //------------------------

        /// <summary>
        /// Sempre = 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        //------------------------

        /// <summary>
        /// Valor Bruto a título de comissão do programa de saúde pago pela empresa emissora. Sempre = 0 na conciliação
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;

        //------------------------

        /// <summary>
        /// Desconto a ser descontado do Valor Bruto para compor o Líquido. Sempre = 0 na conciliação
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissao;

        //------------------------

        /// <summary>
        /// Líquido Recebido deste programa. Sempre = 0 na conciliação
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorRecebidoFarmacia;

        //------------------------

        /// <summary>
        /// Informar '-' se uma cobrança/devolução. Caso repasse deixar o campo sem informação
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalRepasse;

        //------------------------

        /// <summary>
        /// Sempre = 0
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoRepasse;

        //------------------------

        /// <summary>
        /// Número do cartão utilizado na venda
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        //------------------------

        /// <summary>
        /// Número da Parcela
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        //------------------------

        /// <summary>
        /// Número de parcelas da venda. Sempre = 01
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrParcelas;

        //------------------------

        /// <summary>
        /// Número da FIT utilizado para compor a NSU da venda.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuParcela;

        //------------------------

        /// <summary>
        /// Valor Bruto já descontada as taxas do Administrativo da Venda. Sempre = 0 na conciliação
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoDaParcela;

        //------------------------

        /// <summary>
        /// Valor do Desconto da Parcela
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissaoParcela;

        //------------------------

        /// <summary>
        /// Valor Líquido a ser creditado mais o Valor da Parcela Bruto para o 
        /// cliente no terminal virtual do farmacêutico
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoRepasseParcela;

        //------------------------

        /// <summary>
        /// Código do Banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //------------------------

        /// <summary>
        /// Agência do Lojista
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        //------------------------

        /// <summary>
        /// Conta do Lojista
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrente;

        //------------------------

        /// <summary>
        /// Código de Autorização da Venda
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAutorizacao;

        //------------------------

        /// <summary>
        /// Bandeira: sempre = 002(caso pode ser utilizado 009 para informar a bandeira LECCA).
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        //------------------------

        /// <summary>
        /// Sempre = 187
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoProduto;

        //------------------------

        /// <summary>
        /// Código da indústria farmacêutica. Para repasse sempre virão zerados e na
        /// conciliação será preenchido.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaIndustria;

        //------------------------

        /// <summary>
        /// Para repasse sempre virão zerados e na
        /// conciliação será preenchido.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjDaIndustria;

        //------------------------

        /// <summary>
        /// Campo sequencial do registro no arquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
