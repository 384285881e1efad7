/*
 * Defines the 150-character header line (type "A") of the bank's debit file, in fixed-width form
 * for FileHelpers. The remittance writer fills it, and the return reader parses it to get the
 * generation date and bank code. The field widths add up to 150.
 */
using System;

using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150.Registros
{
	[FixedLengthRecord]
	public class BancoTornevioCob150SegmentoAHeader
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String CodigoRegistro = "A";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public Int32 CodigoRemessa;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Convenio;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String NomeDaEmpresa;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Banco;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String NomeDoBanco;

		/// <summary>
		/// The eight-digit date is written and read as year, month, day, for example 20240131.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "yyyyMMdd")]
		public DateTime DataGeracao;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public String NumeroRemessa;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String LayoutArquivo;

		[FieldFixedLength(17)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String IdentificacaoServico;

		[FieldFixedLength(52)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos2;
	}
}
