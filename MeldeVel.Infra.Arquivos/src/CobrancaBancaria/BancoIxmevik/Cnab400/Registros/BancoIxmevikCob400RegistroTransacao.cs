/*
 * Defines the 400-character detail line for one bill. It holds the company's identification and
 * references, fine settings, portfolio and occurrence codes, due date and amount, bank and branch,
 * dates, instructions, interest, discount, IOF and rebate amounts, the payer's identification and
 * address, protest days, currency, a sequence number and a preset type marker. FileHelpers maps
 * each public field to its columns in declaration order, and the widths total exactly 400, so
 * adding, removing or resizing a field moves every column after it. Money fields pass through
 * TwoDecimalsConverter, and date fields through the built-in ddMMyy date converter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoIxmevikCob400RegistroTransacao
    {

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificaoInscricaoEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoEmpresa;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        /// <summary>
        /// Zero-padded on the left to 11 characters, while the 13-character field after it is
        /// space-padded on the right instead.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroCorrespondente;


        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CarteiraCorrespondente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorOuTaxaDeMulta;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaAplicarMulta;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;


        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        /// <summary>
        /// Two digits, zero-padded on the left, so occurrence 1 becomes "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SeuNumero;

        /// <summary>
        /// Six characters as ddMMyy; when read, the two-digit year is resolved by the .NET
        /// calendar's two-digit-year rule.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// The amount occupies columns 126 to 138. Its text form comes from TwoDecimalsConverter,
        /// so a change to that converter changes every amount column in this line.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgencia;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao2;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosDia;

        /// <summary>
        /// Unlike the other dates this is plain text, so the caller must supply it already
        /// formatted; a value of "0" is written as "000000".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Abatimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoInscricaoSacado;

        /// <summary>
        /// Pairs with the two-digit code before it; the number is zero-padded to 14, so an 11-digit
        /// number gets three leading zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacado;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;


        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Logradouro;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorOuAvalista;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaProtesto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Moeda;

        /// <summary>
        /// Six digits, zero-padded: a value of 2 is written as "000002".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;


        /// <summary>
        /// Preset to "1" and placed in column 400, the line's final character; this layout has no
        /// leading type column.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "1";

    }
}
