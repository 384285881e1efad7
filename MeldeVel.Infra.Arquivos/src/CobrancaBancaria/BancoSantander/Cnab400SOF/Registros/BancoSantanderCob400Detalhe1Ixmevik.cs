/*
 * Maps one 400-character fixed-length line of record type "1" to public fields that FileHelpers
 * reads and writes in declaration order, each field's width and padding set by its attributes.
 * Text fields are padded with zeros on the left or with spaces on the right, money fields go
 * through TwoDecimalsConverter, and dates go through a ddMMyy converter. The widths must keep
 * summing to 400, so changing one field's length shifts every field after it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF.Registros {
	[FixedLengthRecord]
	public class BancoSantanderCob400Detalhe1Ixmevik {
		/// <summary>
		/// The initializer puts "1" in the record-type position of every new instance, so writers
		/// need not set it; a read replaces it with the line's first character.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public String TipoDeRegistro = "1";

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String EmpresaTipoInscricao;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String EmpresaInscricao;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String CodigoDeTransmissao;

		/// <summary>
		/// Left-aligned with space fill: a 5-character value is followed by 20 spaces to fill the
		/// 25 positions.
		/// </summary>
		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String SeuNumero;

		/// <summary>
		/// Right-aligned with '0' fill: "12345" is written as "00000012345" to fill its 11
		/// characters.
		/// </summary>
		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Right, '0')]
		public String NossoNumero;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String NossoMumeroCorrespondente;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String CarteiraCorrespondente;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public String CodigoMulta;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		public String PercentualMulta;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String DiasAplicarMulta;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String UsoDoBanco1;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public String CodigoDaCarteira;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Ocorrencia;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String NumeroDocumento;

		/// <summary>
		/// Day, month and two-digit year with no separators, six characters in all; a read parses
		/// this text into a DateTime using that pattern.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataVencimento;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorDoTitulo;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Banco;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public String AgenciaCobradora;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Especie;

		/// <summary>
		/// Left-aligned with 'N' as the fill character, so an empty value is written as "N".
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, 'N')]
		public String Aceite;

		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataEmissao;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Instrucao1;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Instrucao2;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorJurosDia;

		/// <summary>
		/// Held as a string rather than a DateTime, so six characters such as "000000" pass through
		/// without date parsing.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public String DataLimiteDesconto;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorDesconto;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorIof;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorDoAbatimento;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String TipoInscricaoPagador;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public String InscricaoPagador;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String NomePagador;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos2;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Endereco;

		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Bairro;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Cep;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Cidade;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Estado;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String NomeSacadorAvalista;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos4;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos5;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String DiasParaProtesto;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Moeda;

		/// <summary>
		/// Occupies positions 395 to 400, the last six characters of the line.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public String SequencialArquivo;
	}
}
