/*
 * Defines the fixed-width layout of a 444-character collection remittance file for FileHelpers, as
 * three record classes: a header, a detail line per title, and a trailer. Each public field is one
 * column block, and FileHelpers reads and writes the fields in declaration order, so their order
 * is the column order. Each class's widths add up to 444 (detail 444, header 442 + 2, trailer 437
 * + 6 + 1). Fields marked Right with '0' are zero-filled on the left, while Left with ' ' fields
 * are space-filled on the right.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CalnoLin.Registros
{
    /// <summary>
    /// Detail record. The widths cover columns 1–444, and the record type "1" is the last column,
    /// not the first, so any reordering or width change moves every later field.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob444Detalhe1CysaTia
    {
        /// <summary>
        /// Columns 1–19, space-padded on the right.
        /// </summary>
        [FieldFixedLength(19)][FieldAlign(AlignMode.Left, ' ')] public string CodigoDebitoAutomatico;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Left, '0')] public string Coobrigacao;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string CaracterísticaEspecial;
        [FieldFixedLength(04)][FieldAlign(AlignMode.Left, '0')] public string ModalidadeOperacao;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string NaturezaOperacao;
        [FieldFixedLength(04)][FieldAlign(AlignMode.Right, '0')] public string OrigemRecurso;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Left, ' ')] public string CodigoRiscoOperacao;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public string Zeros1;
        [FieldFixedLength(25)][FieldAlign(AlignMode.Left, ' ')] public string SeuNumero;
        [FieldFixedLength(03)][FieldAlign(AlignMode.Right, '0')] public string NumeroBanco;
        [FieldFixedLength(05)][FieldAlign(AlignMode.Right, '0')] public string Zeros2;
        /// <summary>
        /// Columns 70–80. A shorter value is zero-filled on the left, so "123" is written as
        /// "00000000123".
        /// </summary>
        [FieldFixedLength(11)][FieldAlign(AlignMode.Right, '0')] public string NossoNumero;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string NossoNumeroDigito;
        [FieldFixedLength(10)][FieldAlign(AlignMode.Right, '0')] public string ValorPago;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, '0')] public string EmitenteBoleto;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, ' ')] public string TipoEmissaoBloqueto;
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public string DataLiquidacao;
        [FieldFixedLength(04)][FieldAlign(AlignMode.Left, ' ')] public string IdentificaOperacaoBanco;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string IndicaRateio;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string EnderecoAvisoDebito;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Left, ' ')] public string Brancos2;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string Ocorrencia;
        [FieldFixedLength(10)][FieldAlign(AlignMode.Left, ' ')] public string NumeroDocumento;
        /// <summary>
        /// Six characters in day, month, two-digit-year order with no separators. A value that does
        /// not parse in this format fails the read.
        /// </summary>
        [FieldFixedLength(06)][FieldConverter(ConverterKind.Date, "ddMMyy")] public DateTime DataVencimento;
        /// <summary>
        /// Thirteen characters, zero-filled on the left, with the text-to-decimal step handled by
        /// TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13)][FieldAlign(AlignMode.Right, '0')][FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDoTitulo;
        [FieldFixedLength(03)][FieldAlign(AlignMode.Right, '0')] public string BancoCobranca;
        [FieldFixedLength(05)][FieldAlign(AlignMode.Right, '0')] public string AgenciaCobradora;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Left, ' ')] public string Especie;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')] public string Identificacao;
        [FieldFixedLength(06)][FieldConverter(ConverterKind.Date, "ddMMyy")] public DateTime DataEmissao;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string Instrucao1;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public string Instrucao2;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string TipoPessoaCedente;
        [FieldFixedLength(12)][FieldAlign(AlignMode.Right, '0')] public string Zeros3;
        /// <summary>
        /// FieldAlign with no fill character pads with spaces, the FileHelpers default.
        /// </summary>
        [FieldFixedLength(19)][FieldAlign(AlignMode.Left)] public string NumeroDoTermo;
        [FieldFixedLength(13)][FieldAlign(AlignMode.Right, '0')][FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorPresente;
        [FieldFixedLength(13)][FieldAlign(AlignMode.Right, '0')][FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorAatimento;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string TipoInscricaoPagador;
        [FieldFixedLength(14)][FieldAlign(AlignMode.Right, '0')] public string InscricaoPagador;
        [FieldFixedLength(40)][FieldAlign(AlignMode.Left, ' ')] public string NomePagador;
        [FieldFixedLength(40)][FieldAlign(AlignMode.Left, ' ')] public string Endereco;
        [FieldFixedLength(09)][FieldAlign(AlignMode.Right, '0')] public string NumeroNota;
        [FieldFixedLength(03)][FieldAlign(AlignMode.Left, ' ')] public string SeriaNota;
        [FieldFixedLength(08)][FieldAlign(AlignMode.Right, '0')] public string Cep;
        [FieldFixedLength(60)][FieldAlign(AlignMode.Left, ' ')] public string NomeSacadorAvalista;
        [FieldFixedLength(44)][FieldAlign(AlignMode.Left, ' ')] public string ChaveNfe;
        /// <summary>
        /// Columns 438–443, just before the type code.
        /// </summary>
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;

        /// <summary>
        /// The initializer supplies "1" for records built in code. On reading, the column-444 value
        /// from the file replaces it.
        /// </summary>
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "1";
    }

    /// <summary>
    /// Header record. The type code "0" sits at column 442, and the fixed "MX" in Sistema fills
    /// columns 443–444, so the header does not start with its type code.
    /// </summary>
    [FixedLengthRecord]
    public class BancoItauCob444HeaderCysaTia
    {
        /// <summary>
        /// Declared as int in a one-character column, so only values 0–9 fit.
        /// </summary>
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public int CodigoRemessa;
        [FieldFixedLength(07)][FieldAlign(AlignMode.Left, ' ')] public string LiteralRemessa;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Right, '0')] public string TipoDeServico;
        [FieldFixedLength(15)][FieldAlign(AlignMode.Left, ' ')] public string LiteralServico;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Right, '0')] public string CodigoOriginador;
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left)] public string NomeDaEmpresa;
        [FieldFixedLength(03)][FieldAlign(AlignMode.Right, '0')] public string Banco;
        [FieldFixedLength(15)][FieldAlign(AlignMode.Left)] public string NomeDoBanco;
        [FieldFixedLength(06)][FieldConverter(ConverterKind.Date, "ddMMyy")] public DateTime DataGeracao;
        [FieldFixedLength(08)][FieldAlign(AlignMode.Right, ' ')] public string Brancos1;
        [FieldFixedLength(07)][FieldAlign(AlignMode.Right, '0')] public string NumeroRemessa;
        [FieldFixedLength(02)][FieldAlign(AlignMode.Left, ' ')] public string Brancos2;
        [FieldFixedLength(10)][FieldAlign(AlignMode.Right, '0')] public string ValorRetencao;
        [FieldFixedLength(03)][FieldAlign(AlignMode.Right, '0')] public string CodigoBanco;
        [FieldFixedLength(04)][FieldAlign(AlignMode.Right, '0')] public string Agencia;
        [FieldFixedLength(14)][FieldAlign(AlignMode.Right, '0')] public string ContaCorrente;
        /// <summary>
        /// Space filler for columns 148–435, which keeps the header at 444 characters.
        /// </summary>
        [FieldFixedLength(288)][FieldAlign(AlignMode.Left, ' ')] public string Branco3;
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;

        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public String TipoDeRegistro = "0";

        [FieldFixedLength(02)][FieldAlign(AlignMode.Left, ' ')] public string Sistema = "MX";
    }

    /// <summary>
    /// Trailer record. Brancos fills columns 1–437 and is zero-filled on the left despite its name.
    /// SequencialArquivo is in columns 438–443, and the type code "9" is at 444.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob444TrailerCysaTia
    {
        [FieldFixedLength(437)][FieldAlign(AlignMode.Right, '0')] public string Brancos;
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;

        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "9";
    }
}
