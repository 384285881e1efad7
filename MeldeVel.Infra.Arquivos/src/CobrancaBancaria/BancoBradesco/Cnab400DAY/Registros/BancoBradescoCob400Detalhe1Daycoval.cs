/*
 * Maps one 400-character type-1 detail line of a bank billing file to public fields through
 * FileHelpers attributes, with each field taking the next columns in declaration order.
 * FieldFixedLength sets each width, and FieldAlign sets the side and character used to pad short
 * values on write. Six-character dates go through the ddMMyy converter, and the 13-digit money
 * fields go through TwoDecimalsConverter. The widths sum to exactly 400, so any width change moves
 * every later column.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY.Registros
{
    /// <summary>
    /// Allows variable length, so a shorter line still maps and the fields past its end are left
    /// without values.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoBradescoCob400Detalhe1Daycoval
    {
        /// <summary>
        /// Tipod e registro 1 - sendo 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// CNPJ/CPF – 02
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInscricao;

        /// <summary>
        /// CNPJ/CPF – 14
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricao;
        /// <summary>
        /// Código da Empresa – 20
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaEmpresa;
        /// <summary>
        /// Nº de Controle do Participante 25
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        /// <summary>
        /// nosso numero - 8
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;
        /// <summary>
        /// nosso Numero – 13
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NossoNumero2;

        /// <summary>
        /// Filler at positions 84–107; right alignment with spaces means a short value is padded
        /// with spaces on its left.
        /// </summary>
        [FieldFixedLength(24)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        /// <summary>
        /// Single character at position 108.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessa;

        /// <summary>
        /// Left alignment with '0' fill pads on the right, so a one-character value "2" is written
        /// as "20".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Ocorrencia;
        /// <summary>
        /// Nº do documento 10
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// Six-digit dates are parsed as ddMMyy, for example "150324" is 15 March 2024.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// TwoDecimalsConverter turns the 13 digits into a value with two decimals, so
        /// "0000000012345" is 123.45.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDoTitulo;

        /// <summary>
        /// Right alignment with zeros left-pads short values, so "7" becomes "007".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        /// <summary>
        /// Five digits at positions 143–147, zero-padded on the left.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        /// <summary>
        /// Two characters at 148–149, space-padded on the right.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        /// <summary>
        /// One character at position 150.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        /// <summary>
        /// Uses the same ddMMyy converter as DataVencimento. On a short line, any field past the
        /// end keeps the DateTime default.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        /// <summary>
        /// Like Ocorrencia, this field pads with zeros on the right.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoInstrucao1;
        /// <summary>
        /// Codigo instrucao 2 – 2
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoInstrucao2;

        /// <summary>
        /// Same two-decimal conversion as ValorDoTitulo, so "0000000000150" reads as 1.50.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;
        /// <summary>
        /// Data limite 6
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        /// <summary>
        /// Two-decimal amount at positions 180–192.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoDesconto;

        /// <summary>
        /// Kept as a string rather than converted, so its digits pass through as text. A short
        /// value is left-padded with zeros.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        /// <summary>
        /// Two-decimal amount at positions 206–218.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;
        /// <summary>
        /// (CNPJ/CPF 01=CPF, 02=CNPJ)
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;
        /// <summary>
        /// CNPJ/CPF 14
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        /// <summary>
        /// Thirty characters at 235–264, space-padded on the right.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        /// <summary>
        /// Blank filler at positions 265–274.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Forty characters at 275–314.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        /// <summary>
        /// Twelve characters at 315–326.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;

        /// <summary>
        /// Eight digits at 327–334, kept as a string so leading zeros survive.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// Fifteen characters at 335–349.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>
        /// Two characters at 350–351.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;
        /// <summary>
        /// alguma observacao - 30
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalista;
        /// <summary>
        /// Brancos – 4
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
        /// <summary>
        /// Brancos – 6
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;
        /// <summary>
        /// Prazo protesto 2
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PrazoProtesto;

        /// <summary>
        /// One character at position 394, just before the six-digit sequence that closes the line
        /// at 400.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;
        /// <summary>
        /// sequencial 6
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
