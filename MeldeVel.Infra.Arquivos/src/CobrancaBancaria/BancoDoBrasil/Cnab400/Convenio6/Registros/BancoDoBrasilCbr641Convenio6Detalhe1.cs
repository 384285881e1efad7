/*
 * Describes one fixed-width type 1 detail line of the Banco do Brasil CBR641 CNAB 400 layout with
 * a six-digit agreement. FileHelpers maps the fields to columns in the order they are declared.
 * The widths add up to exactly 400 characters, so resizing, adding, removing or reordering a field
 * shifts every later column. Fields aligned right with '0' are zero-filled on the left, fields
 * aligned left with ' ' are space-filled on the right, and dates and money values pass through the
 * converters named on them.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6.Registros
{
    [FixedLengthRecord]
    public class BancoDoBrasilCbr641Convenio6Detalhe1
    {
        /// <summary>
        /// Column 1. The default "1" means a new instance is already marked as a type 1 detail
        /// line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";
        /// <summary>
        /// Columns 2-3, zero-filled on the left.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoEmpresa;
        /// <summary>
        /// Columns 4-17. A shorter number, such as an 11-digit one, gets three leading zeros to
        /// reach 14.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEmpresa;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroConvenio;
        /// <summary>
        /// Columns 38-62, free text followed by trailing spaces.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        /// <summary>
        /// Columns 63-74, zero-filled to 12 digits.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPrestacao;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string GrupoValor;
        /// <summary>
        /// Columns 79-81 are a space-filled gap.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// Column 82. It is aligned right but filled with spaces, so an empty value is written as a
        /// blank.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IndicativoSacadorAvalista;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PrefixoTitulo;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VariacaoCarteira;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCaucao;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Reponsabilidade;
        /// <summary>
        /// Column 95. It is aligned left with '0' as the fill, so an empty value is written as "0".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ReponsabilidadeDigito;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroBordero;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoCobranca;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
        /// <summary>
        /// Columns 121-126, written as day, month and two-digit year through the ddMMyy date
        /// converter.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;
        /// <summary>
        /// Columns 127-139. The text produced by TwoDecimalsConverter is zero-filled on the left to
        /// 13 characters, and the same applies to the other decimal fields below.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaCobradoraDigito;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao1;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao2;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDiaAtraso;
        /// <summary>
        /// Columns 174-179. This field has no date converter, so its six characters are kept as
        /// plain text rather than parsed into a DateTime.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;
        [FieldFixedLength(37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacado;
        /// <summary>
        /// Columns 272-274 are a gap aligned right with space fill.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoSacado;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacado;
        /// <summary>
        /// Columns 327-334, eight digits with leading zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacado;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;
        /// <summary>
        /// Columns 352-391, text padded with spaces on the right.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MesagemSacadorAvalista;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDiaProtesto;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
        /// <summary>
        /// Columns 395-400 are the last field and close the 400-character line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
