/*
 * Lays out the header line, of type "0", as a FileHelpers fixed-length record whose fields fill
 * consecutive columns in declaration order and sum to 400. The literals, the company and bank
 * identification and the generation date occupy columns 1-116. Five message fields follow, then
 * blanks, the version and the sequence.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400.Registros
{
	[FileHelpers.FixedLengthRecordAttribute()]
	public class BancoSantanderCob400Header
	{
		#region Área no Header-Arquivo

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string TipoDeRegistro = "0";

		/// <summary>
		/// An int in a single column, column 2, zero-filled.
		/// </summary>
		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public int CodigoRemessa;

		[FileHelpers.FieldFixedLength(7), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string LiteralRemessa;

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string TipoDeServico;

		[FileHelpers.FieldFixedLength(15), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string LiteralServico;

		/// <summary>
		/// Twenty zero-filled columns, 27-46, so a shorter code gets leading zeros.
		/// </summary>
		[FileHelpers.FieldFixedLength(20), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string CodigoDeTransmissao;

		/// <summary>
		/// Thirty columns, 47-76, padded with spaces on the right.
		/// </summary>
		[FileHelpers.FieldFixedLength(30), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string NomeDaEmpresa;

		/// <summary>
		/// Banco takes columns 77-79, zero-filled; NomeDoBanco follows in 80-94.
		/// </summary>
		[FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Banco;

		[FileHelpers.FieldFixedLength(15), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string NomeDoBanco;

		/// <summary>
		/// Written as ddMMyy in columns 95-100; an unset DateTime.MinValue comes out as "010101".
		/// </summary>
		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyy")]
		public DateTime DataGeracao;

		/// <summary>
		/// Zero-filled, so leaving it empty writes 16 zeros in columns 101-116.
		/// </summary>
		[FileHelpers.FieldFixedLength(16), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Zeros1;

		/// <summary>
		/// Five 47-column message fields cover columns 117-351. Longer text does not fit its
		/// column.
		/// </summary>
		[FileHelpers.FieldFixedLength(47), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Mensagem1;

		[FileHelpers.FieldFixedLength(47), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Mensagem2;

		[FileHelpers.FieldFixedLength(47), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Mensagem3;

		[FileHelpers.FieldFixedLength(47), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Mensagem4;

		[FileHelpers.FieldFixedLength(47), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Mensagem5;

		/// <summary>
		/// Brancos2 and Brancos3 together fill columns 352-391 with spaces when left empty.
		/// </summary>
		[FileHelpers.FieldFixedLength(34), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos2;

		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos3;

		/// <summary>
		/// Columns 392-394, immediately before the sequence.
		/// </summary>
		[FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string VersaoDaRemessa;
		#endregion

		#region Rodapé-Registro

		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string SequencialArquivo;
		#endregion
	}
}
