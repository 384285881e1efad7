/*
 * Maps one 240-character file header line to and from public fields through FileHelpers: each
 * field is a fixed-width slice, taken in declaration order, and the widths add up to exactly 240.
 * FileHelpers reads a line into an instance or writes an instance back out, padding each value as
 * its FieldAlign attribute says. TipoDeRegistro ("0"), LayoutArquivo and Densidade have
 * initializers, so a new instance already holds their text and a writer only has to fill in the
 * remaining fields.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros
{
	/// <summary>
	/// Header de Arquivo
	/// </summary>
	[FixedLengthRecord()]
	public class BancoBradescoCob240Header
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		/// <summary>
		/// Right alignment with '0' pads on the left, so a lote value of "1" is written as "0001".
		/// </summary>
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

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

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoConvenio;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaDigito;

		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Conta;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ContaDigito;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DigitoAgenciaEConta;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaEmpresa;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoBanco;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoRemessaRetorno;

		/// <summary>
		/// Written as a two-digit day, a two-digit month and a four-digit year, eight characters in
		/// all. An unset DateTime writes its default value rather than blanks.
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
		public string LayoutArquivo = "084";

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Densidade = "01600";

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string ReservadoBanco;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string ReservadoEmpresa;

		[FieldFixedLength(29)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Zeros5;

	}
}
