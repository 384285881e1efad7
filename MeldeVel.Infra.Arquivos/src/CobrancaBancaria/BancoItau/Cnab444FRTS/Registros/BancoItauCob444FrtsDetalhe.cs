/*
 * Maps one detail line, record type 1, of the Itaú CNAB444 FRTS file onto fields that FileHelpers
 * reads or writes in declaration order. FieldFixedLength sets each width, and the widths sum to
 * 444, the same as the header and trailer records. FieldAlign sets the padding: codes are
 * right-aligned and zero-filled, and text is left-aligned and space-filled. Amounts go through
 * TwoDecimalsConverter or SevenDecimalConverter. Two dates use the FileHelpers ddMMyy date
 * converter, while the other date-like fields stay plain strings.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab444FRTS.Registros
{
    /// <summary>
    /// FileHelpers maps fields to columns in the order they are declared. Inserting, removing or
    /// reordering a field shifts every later column.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob444FrtsDetalhe
    {
        /// <summary>
        /// Preset to 1, the record-type marker that sets this line apart from header 0 and trailer
        /// 9.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRegistro = "1";

        /// <summary>
        /// Kept as a six-character string, not a DateTime, so the caller must supply it already
        /// formatted. Right alignment zero-fills a shorter value.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataCarencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoJuros;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Plain string with zero fill, so 125 is written as 0000000125. No decimal converter is
        /// applied, unlike the decimal amount fields.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string TaxaJuros;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Coobrigacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CaracteristicaEspecial;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string ModalidadeOperacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NaturezaOperacao;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string OrigemRecurso;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string ClasseRiscoOperacao;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Takes positions 38 to 62. The 37 positions before it are the record marker and the
        /// operation codes.
        /// </summary>
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroControleParticipante;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroBanco;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoTituloBanco;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoNossoNumero;

        /// <summary>
        /// The first converted amount: a decimal handled by TwoDecimalsConverter over 10 positions.
        /// ValorTitulo and the other amounts below it take 13.
        /// </summary>
        [FieldFixedLength(10), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string CondicaoEmissaoPapeleta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoEmissaoPapeletaDebitoAutomatico;

        /// <summary>
        /// Like DataCarencia, this is a raw six-character string, whereas DataVencimento and
        /// DataEmissao are DateTime values.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataLiquidacao;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoOperacaoBanco;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateioCredito;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecamentoAvisoDebitoAutomatico;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoOcorrencia;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// Day, month and two-digit year with no separators. The century is not stored, so reading
        /// relies on the parser's two-digit-year rule.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTitulo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoEncarregado;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDepositaria;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Identificacao;

        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string PrimeiraInstrucao;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string SegundaInstrucao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoPessoa;

        /// <summary>
        /// The only field using SevenDecimalConverter, spread over 12 positions.
        /// </summary>
        [FieldFixedLength(12), FieldConverter(typeof(SevenDecimalConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal JurosMora;

        [FieldFixedLength(19), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTermoDeCessao;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPresenteParcela;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;

        /// <summary>
        /// Zero-filled to 14 positions, so a shorter registration number gets leading zeros.
        /// TipoInscricaoSacado just before it holds the registration type.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacado;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoCompleto;

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroNfDuplicata;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroSerieNfDuplicata;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(60), FieldAlign(AlignMode.Left, ' ')]
        public string Cedente;

        [FieldFixedLength(44), FieldAlign(AlignMode.Left, ' ')]
        public string ChaveNf;

        /// <summary>
        /// Last six positions, 439 to 444, where the header and trailer also keep their
        /// SequencialRegistro. The class does not compute it, so the writer must number the lines.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
