/*
 * FileHelpers maps the header line of a Banco do Brasil CNAB 300 investment-fund statement onto
 * this class. The library reads the fields in declaration order, so order and widths set each
 * column position. The widths add up to exactly 300 characters. The Brancos* fields are filler
 * kept only so that later columns line up.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab300.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab300BbHeader
    {
        /// <summary>
        /// Right-aligned with '0' padding, so on write a one-digit type such as "0" becomes "00";
        /// the first 2 characters of the line.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; 

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContrato;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoCliente;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjCliente;

        /// <summary>
        /// Parsed by FileHelpers' date converter with pattern "ddMMyyyy", so "05032021" becomes 5
        /// March 2021; text that doesn't match the pattern makes reading the line fail.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataEmissao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        /// <summary>
        /// Unlike DataEmissao, kept as raw 8-character text, so no date validation happens while
        /// reading.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaCota;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CotaDeAbertura;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Scaled by Convert9Decimal, so the number of implied decimal places comes from that
        /// converter rather than from this class; the 17 characters hold digits only, with no
        /// separator.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert9Decimal))]
        public decimal ValorCota;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoFundo;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeFundoInvestimento;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjFundoInvestimento;

        [FieldFixedLength(71)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Left-aligned with spaces even though it is a number, so on write a short value is padded
        /// on the right, not zero-filled.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroSequencialArquivoRetorno;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInternoBB;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;


    }





}
