/*
 * Maps the 240-character file header line of a Safra CNAB 240 payment file to fields that
 * FileHelpers reads and writes by position, in declaration order. The widths below add up to
 * exactly 240, and ExactLength makes FileHelpers reject a line of any other length, so changing
 * one width means rebalancing a filler such as Brancos7. Defaults fill the bank code, record type
 * 0, bank name and layout, leaving the company, account and generation data to the caller.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240 {

	[FixedLengthRecord(FixedMode.ExactLength)]
	public class Safra240HeaderArquivo {

		[FieldFixedLength(3), CampoObrigatorio]
		public string CodigoDoBanco = "422";

		/// <summary>
		/// Right alignment with '0' pads on the left, so a lot code of "1" is written as "0001".
		/// </summary>
		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
		public string CodigoDoLote;

		[FieldFixedLength(1), CampoObrigatorio]
		public string TipoDeRegistro = "0";

		[FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

		[FieldFixedLength(1), CampoObrigatorio]
		public int TipoDaInscricaoDaEmpresa;


		[FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaInscricaoDaEmpresa;

		[FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
		public string CodigoDoConvenio;

		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		[FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
		public string DigitoDaAgencia;

		[FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
		public string Conta;

		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
		public string DigitoDaConta;

		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
		public string DigitoAgenciaEConta;

		[FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaEmpresa;

		[FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoBanco = "BANCO SAFRA S/A";

		[FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		[FieldFixedLength(1)]
		public int CodigoDoArquivoRemessaRetorno;

		/// <summary>
		/// Date and time are separate fields, so one DateTime can feed both: this one keeps only
		/// the ddMMyyyy digits, the next only HHmmss, turning 14:30:05 into "143005".
		/// </summary>
		[FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDeGeracao;

		[FieldFixedLength(6), FieldConverter(ConverterKind.Date, "HHmmss")]
		public DateTime HoraDaGeracao;

		[FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
		public string SequenciaNsa;

		[FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
		public string LayoutDoArquivo = "101";

		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
		public string DesidadeDoArquivo;

		[FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
		public string ResevadoBanco;

		[FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
		public string ReservadoEmpresa;

		[FieldFixedLength(29), FieldAlign(AlignMode.Left, ' ')]
		public string Brancos7;

	}
}
