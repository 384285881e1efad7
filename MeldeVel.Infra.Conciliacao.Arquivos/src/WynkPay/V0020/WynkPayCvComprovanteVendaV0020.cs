/*
 * Maps one sale-receipt line of the WynkPay V0020 layout, the record with the most fields here,
 * onto public fields that a FileHelpers engine fills strictly in declaration order. Each field
 * takes its FieldFixedLength width, and together they make a 600-character line. DataTransacao,
 * DataLancamento and DataProcessamento are parsed as yyyyMMdd, and TipoLancamento and
 * NumeroParcelas as int. Amounts and rates go through Convert2Decimal or Convert4Decimal.
 * Everything else, including DataOriginalPrevisao, ValorTaxaEmberqueOuEntrada and ValorDeEntrada,
 * remains raw text for callers to interpret.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay.V0020
{
    /// <summary>
    /// With AllowVariableLength, a line shorter or longer than the 600 characters summed by the
    /// fields is still accepted.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class WynkPayCvComprovanteVendaV0020
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCliente;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        /// <summary>
        /// The time of day sits in its own six-character text field at offsets 43–48, so
        /// DataTransacao, parsed from yyyyMMdd alone, always carries a midnight time.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;
        /// <summary>
        /// 0 - Entrada 
        /// 1 - Saída 
        /// </summary>

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoLancamento;
        /// <summary>
        /// Parsed as a DateTime here, while the adjustment record keeps DataLancamento as text, so
        /// code handling both records cannot assume one type for it.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataLancamento;
        /// <summary>
        /// Tipo do Produto do registro de venda: 
        /// D - Crédito/Débito 
        /// L - Loyalty 
        /// M - VoucherMais 
        /// V - Voucher
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoProduto;
        /// <summary>
        /// 1 - EMV 
        /// 2 – EC (Estabelecimento Comercial) 
        /// 3 - EC 1 (Transações pelo RO do estabelecimento)
        /// 4 - EC2(Transações efetuada EC com 2 Equipamentos/2PDVs) 
        /// 5 - EC3(Transações efetuada EC+2 PDVs com 2 Terminais) 
        /// 6 - EC4(Transações Central de Autorização, Nº NSU EC) 
        /// 7 - EC5(Transações Cent.Autoriz. COM NSU TEF EC - 2 PDVs)
        /// 8 – Estes lançamentos foram feitos manualmente 
        /// Z - Entrada de dados 
        /// ECOM - E-COMMERCE 
        /// MOTO - MOTOCORP 
        /// PDV - PDV
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MeioCaptura;
        /// <summary>
        /// The sale-level amounts ValorVenda, ValorDesconto and ValorLiquido start at offset 54,
        /// after 2+15+12+8+6+1+8+1+1 characters, taking 11 each. The per-instalment amounts come
        /// later, after the card and instalment fields.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorVenda;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesconto;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCartao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        /// <summary>
        /// Unlike NumeroDaParcela just above, the instalment count is parsed as int, so any
        /// non-digit in these two characters makes the line fail to convert.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroParcelas;

        /// <summary>
        /// A 12-character filler at offsets 110–121, read as text. It must stay declared because
        /// removing it shifts every later field 12 characters left.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDescontoParcela;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// A second six-character filler between Conta and NumeroAutorizacao, kept for the same
        /// positional reason as Zeros.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        /// <summary>
        /// - AMEX -
        /// - DINERS 
        /// - MSTR -
        /// - VISA
        /// - ELO -
        /// - HIPER -
        /// - SOD 
        /// - MAES
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Bandeira;

        /// <summary>
        /// Apenas trará as vendas de EMV ou EC com código 
        /// de acessos 01 (na cooperativa apenas EMV). 
        /// Quando esse campo for igual a 131 ou 132 
        /// (quando Vero) ou 141 ou 143 quando Cabal, 
        /// né indicação de saque (registro pode ser 
        /// ignorado por ser transação de saque) 
        ///- VR_ -
        ///- VERO - 
        ///- VEROCC -
        ///- VERODB -
        ///- ELO_ -
        ///- ELOC -
        ///- ELOD -
        ///- HIPRC -
        ///- HIPR -
        ///- AMEXC - 
        ///- MPSK_ 
        ///- DINR - 
        ///- CREDS 
        ///- ECBLD 
        ///- ECBL_ 
        ///- CBLCC 
        ///- CBLDB 
        ///- CBLP_ 
        ///- SERTN 
        ///- MPSK  
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        /// <summary>
        /// AVIS - AVISTA 
        /// PARC - PARCELADO CDC
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ModalidadeVenda;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLoteAntecipacao;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdTransacao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdTransacaoEcomerce;

        /// <summary>
        /// ValorDesconto4 and ValorLiquido4 take 15 characters through Convert4Decimal, beside the
        /// 11-character ValorDesconto and ValorLiquido read through Convert2Decimal. Each consumer
        /// chooses which of the two widths to read.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorDesconto4;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorLiquido4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LocalEmisssaoCartao;

        /// <summary>
        /// Five characters read through Convert2Decimal, the same converter the 11-character
        /// amounts use.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaAdiministracao;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataProcessamento;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroEcVenda;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOriginalPrevisao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaAntecipacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDiasAntecipados;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroEcPagamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ModoDeEntradaCaptura;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoCaptura;

        /// <summary>
        /// Read as plain text although it holds a value, so no decimal conversion is applied.
        /// ValorDeEntrada below is handled the same way.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTaxaEmberqueOuEntrada;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRo;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorDeEntrada;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeConta;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaPagamento;

        /// <summary>
        /// ValorBrutoUnificado4 and ValorDoDescontoTotal4 are the last data fields, 15 characters
        /// each through Convert4Decimal, covering offsets 438–467.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorBrutoUnificado4;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorDoDescontoTotal4;

        /// <summary>
        /// Takes the remaining 132 characters, offsets 468–599, completing the 600-character line.
        /// </summary>
        [FieldFixedLength(132)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
