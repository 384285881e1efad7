/*
 * Maps the first line of the Bradesco CNAB 400 file, type "0". It carries the operation digit, the
 * remessa and service literals, Convenio, the company and bank names, the generation date and the
 * remessa number. The widths sum to 400, and ExactLength rejects other lengths on read.
 * TipoDeRegistro and IdentificacaoDoSistema have initial values, so a new instance writes them
 * without being set.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400.Registros
{
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBradescoCob400Header
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "0";

		/// <summary>
		/// An int in a one-character column, so only a single digit fits.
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
		[FieldAlign(AlignMode.Right, '0')]
		public string Convenio;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaEmpresa;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoBanco;

		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataGeracao;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string IdentificacaoDoSistema = "MX";

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaRemessa;

		/// <summary>
		/// 277 characters of filler place SequencialArquivo in the last six columns.
		/// </summary>
		[FieldFixedLength(277)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos4;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
