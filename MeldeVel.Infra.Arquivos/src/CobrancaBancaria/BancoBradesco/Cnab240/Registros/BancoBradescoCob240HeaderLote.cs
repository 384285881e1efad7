/*
 * Describes a batch header line as a FileHelpers fixed-length record whose fields, taken in
 * declaration order, add up to 240 characters. Much of it repeats the file header's layout, with
 * some differences: TipoDeRegistro defaults to "1" instead of "0", LayoutLote defaults to "042",
 * and NumeroInscricao is 15 characters here against 14 there. Values copied from the file header
 * are therefore padded differently.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros
{
	/// <summary>
	/// Header de Lote
	/// </summary>
	[FixedLengthRecord()]
	public class BancoBradescoCob240HeaderLote
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "1";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoOperacao;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoServico;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LayoutLote = "042";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricao;

		/// <summary>
		/// A 14-digit number copied from the file header is written here with one more leading
		/// zero.
		/// </summary>
		[FieldFixedLength(15)]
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

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem1;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem2;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroSeqRetorno;

		/// <summary>
		/// Unlike DataCredito, this field goes through the FileHelpers date converter in ddMMyyyy
		/// form.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataGravacao;

		/// <summary>
		/// Kept as a string rather than a DateTime, so an empty value is written as eight zeros
		/// instead of a formatted date.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataCredito;

		[FieldFixedLength(33)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos5;
	}
}
