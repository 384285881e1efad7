/*
 * Describes one 400-character type 1 detail record of a CNAB 400 layout for FileHelpers, which
 * places fields on the line in their declaration order, so each field's position follows from the
 * widths before it. Numeric text fields are right-aligned and padded with zeros, free text is
 * left-aligned and padded with spaces, and money fields pass through TwoDecimalsConverter.
 * TipoDeRegistro, CodigoDoBanco and IndicadorRateioCredito carry defaults that are written unless
 * a caller replaces them. The bank code is the same "712" that RetornoBancoMiradexCob400 checks
 * when reading return files.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400.Registros
{
    /// <summary>
    /// The widths of all fields below add up to exactly 400, so adding, removing or resizing one
    /// without compensating elsewhere shifts every later field and changes the line length.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoMiradexCob400Detalhe1
    {
        /// <summary>
        /// Position 1 holds the record type "1", which the width of 1 leaves unpadded.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";
        
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "712";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaCorrente;

        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoContaCorrente;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateioCredito = "R";

        [FieldFixedLength(17), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDaEmpresaNoBanco;

        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        /// <summary>
        /// Four positions for the fine percentage: the value goes through TwoDecimalsConverter and
        /// is then zero-padded on the left if shorter.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal PercentualMulta;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string DescontoBonificadoDia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CondicaoEmissaoPapeladaCobranca;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoEmiteBoletoDebitoAutomatico;

        /// <summary>
        /// A filler of ten positions that keeps the fields after it at their offsets even when left
        /// unset.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string EnderecamentoDebitoAutomatico;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string QuantidadePossivelDePagamento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// Written as day, month and two-digit year in six positions, so the time part of the
        /// DateTime is dropped.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDoTitulo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDepositaria;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Instrucao1;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Instrucao2;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorJurosDia;

        /// <summary>
        /// Unlike DataVencimento and DataEmissao, this date is a plain string, so the caller must
        /// supply it already formatted as six characters; a shorter value is padded with leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDesconto;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorIof;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorAbatimento;

        /// <summary>
        /// An Int32 padded to two digits, so 2 is written as "02".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public Int32 TipoInscricaoPagador;

        /// <summary>
        /// Zero-padded on the left to 14 positions, e.g. "12345678901" becomes "00012345678901".
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// 58 positions of left-aligned free text that close the payer block.
        /// </summary>
        [FieldFixedLength(58), FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalistaEComplemento;

        /// <summary>
        /// The last six positions of the line, right-aligned with zeros, so "3" becomes "000003".
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
