/*
 * Describes the file header, the first line of a 240-character return file, as a FileHelpers
 * fixed-length record. Widths sum to 240 under ExactLength and fields are laid out in declaration
 * order, so any change in one size must be offset elsewhere to keep the total.
 * RetornoBancoBradescoCob240Uni picks this type when indices 3 to 7 read "00000": a LoteDeServico
 * of "0000" followed by a TipoDeRegistro of "0".
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros
{
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBradescoCob240HeaderUni
	{
		/// <summary>
		/// Copied into ContaCorrenteCobranca.Banco, and every line must start with 237 for the
		/// record selector to accept it at all.
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco ;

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

		/// <summary>
		/// Declared as int, so FileHelpers parses this single character as a number, and a blank or
		/// a non-digit there fails the read.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoRemessaRetorno;

		/// <summary>
		/// Its value becomes ContaCorrenteCobranca.DataDoArquivo when the file is converted.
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
		public string Zeros5 ;
	}
}
