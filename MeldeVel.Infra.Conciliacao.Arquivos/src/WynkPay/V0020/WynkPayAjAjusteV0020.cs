/*
 * Maps one adjustment line of the WynkPay V0020 layout onto public fields, which a FileHelpers
 * engine fills strictly in declaration order, each field taking the width its FieldFixedLength
 * gives. The widths add up to a 600-character line. DataAjuste is parsed as a yyyyMMdd date and
 * TipoLancamento and TipoAjuste as int. Money and rate fields go through Convert2Decimal or
 * Convert4Decimal, and every other value stays as raw text.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay.V0020
{
    /// <summary>
    /// AllowVariableLength lets the engine accept lines shorter or longer than the 600 characters
    /// the fields add up to, unlike the lot header, which uses ExactLength.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class WynkPayAjAjusteV0020
    {
        /// <summary>
        /// Fields map by position, not by name: inserting, removing or resizing any field shifts
        /// every later offset. Here TipoDeRegistro takes offsets 0–1 and CnpjCliente 2–16.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCliente;

        /// <summary>
        /// NSU do lançamento Original
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        /// Kept as text, so no date check happens here, whereas DataAjuste below is a DateTime and
        /// fails conversion unless its eight characters form a valid yyyyMMdd date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuAjuste;

        /// <summary>
        /// Sits at offsets 51–58, after 2+15+12+8+2+12 characters. The Date converter both parses
        /// and writes it with the yyyyMMdd pattern.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataAjuste;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraAjuste;

        /// <summary>
        /// 0 - Entrada 
        /// 1 - Saída 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoLancamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        /// <summary>
        /// Parsed as int like TipoLancamento, so a non-digit in this single character makes
        /// conversion fail. FieldAlign with '0' only shapes the value when the record is written.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoAjuste;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoAjuste;

        /// <summary>
        /// The widest field, 150 characters at offsets 80–229. It is left-aligned and space-padded
        /// when written, so shorter text is followed by spaces.
        /// </summary>
        [FieldFixedLength(150)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoAjuste;

        /// <summary>
        /// ValorBruto, ValorDesconto and ValorLiquido take 11 characters each through
        /// Convert2Decimal, while ValorDesconto4 and ValorLiquidoVenda4 later take 15 through
        /// Convert4Decimal. Moving a field between these groups changes both its width and its
        /// converter.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesconto;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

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
        /// O sistema irá aumentar o tamanho do número do cartão em 
        /// uma casa para trás. 
        /// Espaço vazio entre o prefixo, número do cartão e o dígito 
        /// verificador, seguindo o parâmetro de mascara do proprietário. 
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCartao;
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

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLoteAntecipacao;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdTransacaoOriginal;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorDesconto4;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorLiquidoVenda4;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeParcelas;

        /// <summary>
        /// AVIS - AVISTA 
        /// PARC - PARCELADO CDC
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ModalidadeVenda;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataProcessamento;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroEcVenda;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOriginalPrevisao;

        /// <summary>
        /// Only five characters wide, but read through the same Convert2Decimal converter as the
        /// 11-character amounts.
        /// </summary>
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

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeConta;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaPagamento;

        /// <summary>
        /// Fills offsets 502–599 so the line totals 600. A new field keeps that length only if its
        /// width is taken from here.
        /// </summary>
        [FieldFixedLength(98)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
