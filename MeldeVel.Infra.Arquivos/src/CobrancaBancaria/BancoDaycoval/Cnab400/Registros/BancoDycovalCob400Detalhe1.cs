/*
 * Maps one 400-character detail line of record type 1, one per bill, for FileHelpers to read or
 * write. Fields sit in declaration order with no gaps, so each width fixes the starting column of
 * every field after it. Moving, adding or resizing a field shifts all later fields and breaks the
 * 400-column total. Codes and amounts are right-aligned and zero-filled, and most text fields are
 * left-aligned and space-filled.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400.Registros
{
	[FixedLengthRecord]	
	public class BancoDycovalCob400Detalhe1
	{
		/// <summary>
		/// Initialized to 1 so a new instance writes record type 1 in column 1; a read replaces it
		/// with the file's value.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "1";

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoInscricao;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaInscricao;
		
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoDaEmpresa;

		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SeuNumero;

		/// <summary>
		/// NossoNumero takes columns 63 to 70 and NossoNumero2 the next 13, columns 71 to 83, so
		/// together they span 21 columns.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NossoNumero;
		
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NossoNumero2;
		
		[FieldFixedLength(24)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos3;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoRemessa;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Ocorrencia;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDoDocumento;

		/// <summary>
		/// Six characters in the order day, month, two-digit year, filling columns 121 to 126.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataVencimento;

		/// <summary>
		/// Occupies columns 127 to 139, right-aligned and padded with leading zeros to 13
		/// characters.
		/// </summary>
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDoTitulo;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDoBanco;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaCobradora;
		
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
		[FieldAlign(AlignMode.Left, '0')]
		public string CodigoInstrucao1;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, '0')]
		public string CodigoInstrucao2;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorJurosDia;
		
		/// <summary>
		/// Kept as a string rather than a DateTime, so an empty value is padded to six zeros
		/// instead of going through a date converter.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataLimiteDesconto;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDoDesconto;
		
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros2;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorAbatimento;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricaoPagador;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string InscricaoPagador ;
		
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomePagador;
		
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos4;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Endereco;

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
		public string Uf;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SacadorAvalista;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos5;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos6;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string PrazoProtesto;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Moeda;

		/// <summary>
		/// Right-aligned with zeros in columns 395 to 400, so a sequence of 12 is written as
		/// 000012.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
