/*
 * Describes the layout of the 400-character type-1 detail line that FileHelpers reads or writes,
 * one line per instance. Each public field becomes a fixed-width column in declaration order, so
 * moving or resizing a field shifts every later column. Codes and numbers are right-aligned with
 * zero fill, text is left-aligned with trailing spaces, and both DateTime fields use a
 * six-character two-digit day, month and year format. The other record classes (types 0, 2 to 5
 * and 9) follow the same conventions, and BancoItauCob400Detalhe1444 reuses all of these columns
 * and adds one more.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros
{
	[FixedLengthRecord()]	
	public class BancoItauCob400Detalhe1
	{
         /// <summary>
         /// Defaults to "1", so every new instance is written as a type-1 line; the record type is
         /// always the first character of the line.
         /// </summary>
         [FieldFixedLength(1)]
         [FieldAlign(AlignMode.Right, '0')]
         public string TipoDeRegistro = "1";

         [FieldFixedLength(2)]
         [FieldAlign(AlignMode.Right, '0')]
         public string EmpresaTipoInscricao;

         /// <summary>
         /// Left-aligned, so a short number keeps its digits at the start and is space-filled:
         /// "123" becomes "123" followed by eleven spaces, unlike InscricaoPagador, which
         /// zero-fills on the left.
         /// </summary>
         [FieldFixedLength(14)]
         [FieldAlign(AlignMode.Left)]
         public string EmpresaInscricao;

         /// <summary>
         /// Agencia, Zeros1, Conta and ContaDigito form one 12-character run at columns 18 to 29,
         /// the same run the type-4 record uses.
         /// </summary>
         [FieldFixedLength(4)]
         [FieldAlign(AlignMode.Right, '0')]
         public string Agencia;

         [FieldFixedLength(2)]
         [FieldAlign(AlignMode.Right, '0')]
         public string Zeros1;

         [FieldFixedLength(5)]
         [FieldAlign(AlignMode.Right, '0')]
         public string Conta;

         [FieldFixedLength(1)]
         [FieldAlign(AlignMode.Right, '0')]
         public string ContaDigito;

         [FieldFixedLength(4)]
         [FieldAlign(AlignMode.Left)]
         public string Brancos1;

         [FieldFixedLength(4)]
         [FieldAlign(AlignMode.Right, '0')]
         public string InstrucaoAlegacao;

         [FieldFixedLength(25)]
         [FieldAlign(AlignMode.Left)]
         public string SeuNumero;

         [FieldFixedLength(8)]
         [FieldAlign(AlignMode.Right, '0')]
         public string NossoNumero;

         /// <summary>
         /// Columns 71 to 83; the text is produced by FiveDecimalsConverter instead of the default
         /// decimal formatting, while the money fields below go through TwoDecimalsConverter.
         /// </summary>
         [FieldFixedLength(13)]
         [FieldAlign(AlignMode.Right, '0')]
         [FieldConverter(typeof(FiveDecimalsConverter))]
         public decimal QuantidadeMoeda;

         [FieldFixedLength(3)]
         [FieldAlign(AlignMode.Right, '0')]
         public string NumeroCarteira;

         [FieldFixedLength(21)]
         [FieldAlign(AlignMode.Left)]
         public string UsoDoBanco;

         /// <summary>
         /// A single character padded with a space rather than a zero, so an empty value is written
         /// as one blank at column 108.
         /// </summary>
         [FieldFixedLength(1)]
         [FieldAlign(AlignMode.Right, ' ')]
         public string Carteira;

         [FieldFixedLength(2)]
         [FieldAlign(AlignMode.Right, '0')]
         public string Ocorrencia;

         [FieldFixedLength(10)]
         [FieldAlign(AlignMode.Left)]
         public string NumeroDocumento;

         /// <summary>
         /// Columns 121 to 126; the width of 6 must stay in step with the "ddMMyy" format, which
         /// yields exactly six characters.
         /// </summary>
         [FieldFixedLength(6)]
         [FieldConverter(ConverterKind.Date, "ddMMyy")]
         public DateTime DataVencimento;

         [FieldFixedLength(13)]
         [FieldAlign(AlignMode.Right, '0')]
         [FieldConverter(typeof(TwoDecimalsConverter))]
         public decimal ValorDoTitulo;

         [FieldFixedLength(3)]
         [FieldAlign(AlignMode.Right, '0')]
         public string Banco;

         [FieldFixedLength(5)]
         [FieldAlign(AlignMode.Right, '0')]
         public string AgenciaCobradora;

         [FieldFixedLength(2)]
         [FieldAlign(AlignMode.Left)]
         public string Especie;

         [FieldFixedLength(1)]
         [FieldAlign(AlignMode.Left)]
         public string Aceite;

         [FieldFixedLength(6)]
         [FieldConverter(ConverterKind.Date, "ddMMyy")]
         public DateTime DataEmissao;

         /// <summary>
         /// Right-aligned with zero padding, so a one-digit "7" is written as "07". The same
         /// applies to Instrucao2.
         /// </summary>
         [FieldFixedLength(2)]
         [FieldAlign(AlignMode.Right, '0')]
         public string Instrucao1;

         [FieldFixedLength(2)]
         [FieldAlign(AlignMode.Right, '0')]
         public string Instrucao2;

         [FieldFixedLength(13)]
         [FieldAlign(AlignMode.Right, '0')]
         [FieldConverter(typeof(TwoDecimalsConverter))]
         public decimal ValorJurosDia;

        /// <summary>
        /// Kept as a string rather than a DateTime, so the caller supplies the six characters
        /// already formatted; an empty value is written as "000000" at columns 174 to 179.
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

        /// <summary>
        /// An int, so 2 is written as "02"; the value needs at most two digits to fit columns 219
        /// and 220.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        /// <summary>
        /// Zero-filled on the left, so "123" becomes "00000000000123".
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomePagador;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string Endereco;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left)]
        public string Bairro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string Cidade;
	
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Estado;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string SacadorAvalista;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left)]
        public string Complemento;

        /// <summary>
        /// Like DataLimiteDesconto, a preformatted string; an empty value becomes "000000" at
        /// columns 386 to 391.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasProtestoDevolucao;
		
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos4;

        /// <summary>
        /// The last six columns, 395 to 400, so "5" becomes "000005"; all widths in this class add
        /// up to 400, and changing one width means another must change to keep that length.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;	
	}
}
