/*
 * Maps the 240-character file header record of a CNAB 240 collection file for FileHelpers. Each
 * public field takes a fixed slice of the line in declaration order, and the widths add up to
 * 3+4+1+9+…+29 = 240. Reordering, adding or resizing a field shifts every later column.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros
{
	[FixedLengthRecord]
	public class BancoCaixaCob240Header
	{
		/// <summary>
		/// Right alignment with '0' pads on the left, so a shorter value such as "1" is written as
		/// "001".
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		/// <summary>
		/// The initializer only presets new instances; reading a line replaces it with the parsed
		/// text.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "0";

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricao;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroInscricao;

		/// <summary>
		/// Left alignment with '0' appends zeros, so an empty value becomes twenty zeros.
		/// </summary>
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Zeros1;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaDigito;

		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoConvenio;

		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Zeros2;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaEmpresa;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoBanco;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		/// <summary>
		/// An int in a one-character column, so only 0 through 9 fit.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoRemessaRetorno;

		/// <summary>
		/// The Date converter writes and reads exactly day, month and four-digit year with no
		/// separators, which fills the 8 characters.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataGeracao;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string HoraGeracao;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LayoutArquivo;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Densidade;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UsoDoBanco;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UsoDaEmpresa;

		[FieldFixedLength(29)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;
	}
}
