/*
 * Describes one 400-character fixed-width detail line for a Banestes transfer payment, laid out
 * with FileHelpers attributes so an engine can write or read it field by field. FileHelpers maps
 * fixed-length fields in declaration order, so each field's position is the sum of the widths
 * declared above it. Reordering or resizing any field shifts every later one. Zero-filled fields
 * are right-aligned, and text and Brancos fields are left-aligned and space-filled.
 * Banestes400TedRetorno uses the same layout except at positions 289–366.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400.Registros
{
    [FixedLengthRecord]
    public class Banestes400TedRemessa
    {
        /// <summary>
        /// Position 1, preset to "1" so every new instance already carries this record code.
        /// </summary>
        [FieldFixedLength(01)]
        public string CodigoDoRegistroTransacao = "1";

        /// <summary>
        /// Two digits wide, unlike the one-digit destination type further down, so a code of "1" is
        /// written here as "01".
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoDoCliente;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoCliente;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public string ContaCorrente;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDaOperacaoNoCliente;

        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeDocumento;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroProtocolo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaTransacaoParaOCliente;

        /// <summary>
        /// Positions 105–117. The decimal goes through TwoDecimalsConverter instead of FileHelpers'
        /// default decimal handling and is right-aligned with zeros.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPagamento;

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoPagamento;

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoTransacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoDestino;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDestino;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDestino;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeContaDestinatario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MesmaTitularidade;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDestinatario;

        /// <summary>
        /// A single character here, while the client's registration type occupies two.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoDestinatario;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CpfCnpjDestinatario;

        [FieldFixedLength(27)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFinalidade;

        /// <summary>
        /// Position 289. It is left-aligned but zero-filled, so an empty value is written as "0"
        /// rather than a space.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string EmissaoDeAviso;

        /// <summary>
        /// Positions 290–366 carry the supplier address. In Banestes400TedRetorno the same span
        /// holds a status and an error message.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoFornecedor;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroFornecedor;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeFornecedor;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepFornecedor;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfFornecedor;

        /// <summary>
        /// Positions 367–374, written as day, month and four-digit year with no separators. An
        /// unset DateTime would be written as 01010001.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoAgendamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeCarteira;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EspecieDoDocumento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>
        /// Positions 390–394. As an int it is zero-padded, so 42 is written as 00042.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeErro;

        /// <summary>
        /// Last six positions, 395–400. A sequence number of 3 is written as 000003.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
    }
}
