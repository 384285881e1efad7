/*
 * Describes, for FileHelpers, the 400-character detail line of record type 1 in a CNAB 400
 * remittance. Each field's width and padding fixes its columns, so the declaration order is the
 * line layout and the widths must keep summing to 400. A writer fills one instance per title, and
 * the engine pads, converts and joins the fields in order. The final SequencialArquivo field
 * carries the line counter.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi.Cnab400.Registros
{
    /// <summary>
    /// Fixed-length record with no separators: each field takes exactly its declared width, so
    /// adding, removing or resizing a field shifts every later column.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoArbiCob400Detalhe1
    {
        /// <summary>
        /// Defaults to "1" on every new instance, so writers need not set the record type. The
        /// other record classes here default to "0", "2", "5" and "9".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1"; // 1
        /// <summary>
        /// Right alignment with '0' pads on the left, so "2" is written as "02".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmpresaTipoInscricao;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmpresaInscricao;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoEmpresaNoBanco; //Código do cliente no Banco
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero; // Seu número no boleto
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero; //nosso número do boleto
        /// <summary>
        /// The named converter turns the decimal into text, which is then zero-padded to 13
        /// characters. Most money fields below use the two-decimal converter instead.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(FiveDecimalsConverter))]
        public decimal QuantidadeMoeda;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCarteiraCorrespondente;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(FiveDecimalsConverter))]
        public decimal ValorTaxaMulta;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaAplicaMulta;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; // Brancos (espaços em brancos) - 2
        /// <summary>
        /// A single character right-aligned with spaces, so an empty value becomes one space rather
        /// than a zero.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Carteira; // Carteira
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia; // Código da Ocorrência
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento; // Número da fatura do cedente
        /// <summary>
        /// The date converter writes day, month and two-digit year, which fills the six characters.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento; // Vencimento
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo; // Valor do Título
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco; // Cód. Banco
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora; // AAAAA: Agência cobradora e o algarismo verificador.
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie; // Código da Espécie de Título
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite; // Aceite
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao; // Data da Emissão
        /// <summary>
        /// Left alignment with '0' pads on the right, so "1" becomes "10". A code such as "01" must
        /// be passed with both digits.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao1; // Código de Protesto
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao2; // Código de antigüidade de protesto
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia; // Valor do Juro ao Dia
        /// <summary>
        /// Unlike the due and issue dates, this is a plain string the caller formats as DDMMAA. A
        /// shorter value gets leading zeros, and an empty one becomes "000000".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto; // Data Limite para Desconto "DDMMAA"
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto; // Valor do Desconto
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof; // Valor do IOF
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento; // Valor do Abatimento
        /// <summary>
        /// An int written as two zero-padded digits, so 1 becomes "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador; // Tipo de Inscrição do Pagador
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador; // Nr. Inscrição do Pagador
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador; // Nome do Pagador
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; // Brancos (espaços em brancos) - 10
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco; // Endereço
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro; // Bairro
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep; // CEP
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade; // Cidade
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado; // Estado
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalista; // Sacador/Avalista
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;
        /// <summary>
        /// Like DataLimiteDesconto, this is a six-character string the caller must already format,
        /// and zeros fill anything shorter.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMora;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasProtestoDevolucao;  // Número de dias para protesto/devolução
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda; 
        /// <summary>
        /// Six-digit counter, so 3 becomes "000003". Every record class here ends with this field.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo; // NúmeroSequencial
    }
}
