/*
 * Maps one 600-character sale receipt line onto public fields for FileHelpers, which slices the
 * line in declaration order using each FieldFixedLength width. It holds sale-level amounts,
 * per-installment amounts, and 15-character amounts read through Convert4Decimal alongside
 * 11-character ones read through Convert2Decimal. DataTransacao, DataLancamento and
 * DataProcessamento must parse as yyyyMMdd. DataOriginalPrevisao is left as text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0020
{
    /// <summary>
    /// AllowVariableLength keeps lines of other lengths from being rejected for their length alone.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayCvComprovanteVendaV0020
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCliente;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        /// <summary>
        /// One character parsed as an int, so a letter here makes the line fail to convert.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoLancamento;

        /// <summary>
        /// Starts at offset 44 (29 + 8 + 6 + 1) and must be a valid yyyyMMdd date.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataLancamento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoProduto;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string MeioCaptura;

        /// <summary>
        /// The per-installment ValorBrutoParcela, ValorDescontoParcela and ValorLiquidoParcela
        /// further down use the same 11-character width and converter as these sale-level amounts.
        /// </summary>
        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorVenda;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesconto;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FieldFixedLength(19), FieldAlign(AlignMode.Right, '0')]
        public string NumeroCartao;

        /// <summary>
        /// Left as text, while NumeroParcelas right after it is parsed as an int from two
        /// characters. So "01" becomes 1 there but stays "01" here.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int NumeroParcelas;

        /// <summary>
        /// Occupies offsets 110 to 121. Removing it would shift every later field 12 characters to
        /// the left.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDescontoParcela;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Removing this 6-character field would likewise move NumeroAutorizacao and everything
        /// after it 6 characters to the left.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, ' ')]
        public string Bandeira;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string ModalidadeVenda;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroLoteAntecipacao;

        /// <summary>
        /// Covers offsets 207 to 224 and is 18 characters wide, like IdTransacaoOriginal in the
        /// adjustment and cancellation records.
        /// </summary>
        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
        public string IdTransacao;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string IdTransacaoEcomerce;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorDesconto4;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorLiquido4;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string LocalEmisssaoCartao;

        /// <summary>
        /// Read through Convert2Decimal from 5 characters, the same width and converter as
        /// TaxaAntecipacao below.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaAdiministracao;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataProcessamento;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroEcVenda;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataOriginalPrevisao;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaAntecipacao;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDiasAntecipados;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroEcPagamento;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string ModoDeEntradaCaptura;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoCaptura;

        /// <summary>
        /// Kept as an 11-character string, as is ValorDeEntrada. Neither is converted to decimal on
        /// read, unlike the 11-character amounts above.
        /// </summary>
        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string ValorTaxaEmberqueOuEntrada;

        [FieldFixedLength(50), FieldAlign(AlignMode.Right, '0')]
        public string NumeroRo;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string ValorDeEntrada;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeConta;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string ContaPagamento;

        /// <summary>
        /// These fields are 15 wide, carry a 4 in their names and use Convert4Decimal.
        /// Their scale therefore matches ValorDesconto4 and ValorLiquido4.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorBrutoUnificado4;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorDoDescontoTotal4;

        /// <summary>
        /// Brings the line to 600 characters: the fields above total 468, and 468 + 132 = 600.
        /// </summary>
        [FieldFixedLength(132), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;


    }
}
