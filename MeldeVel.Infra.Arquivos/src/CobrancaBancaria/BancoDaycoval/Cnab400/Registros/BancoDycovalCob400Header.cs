/*
 * Maps the 400-character header line that opens a file. It holds record type 0, an operation
 * digit, literal and service fields, the company code and name, the bank code and name, and the
 * generation date, then blanks up to the sequence number in columns 395 to 400. Field order fixes
 * each column, so reordering shifts every later field.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400.Registros
{
	[FixedLengthRecord]
	public class BancoDycovalCob400Header
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "0";

		/// <summary>
		/// An int in a one-column field, right-aligned with zeros, so it is written as a single
		/// digit in column 2.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public int Operacao;

		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string LiteralRemessa;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeServico;
		
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string LiteralServico;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoDaEmpresa;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaEmpresa;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, '0')]
		public string CodigoDoBanco;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoBanco;

		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataGeracao;

		[FieldFixedLength(294)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos4;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
