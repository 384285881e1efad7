/*
 * Maps a 240-column segment N line whose tax columns, starting at 133, carry a registration or
 * declaration number, an origin document, principal, monetary update, interest and fine amounts, a
 * due date and a period or installment. FileHelpers reads and writes these fields in declaration
 * order. This layout has no Tributo field and no blank run. The period field ends at 230 and the
 * return codes fill 231-240 to reach the 240 columns that ExactLength requires.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote4
{
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoSergipe240SegmentoN8DarJ
	{
		[FieldFixedLength(3), CampoObrigatorio]
		public String CodigoDoBanco;

		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
		public Int32 CodigoDoLote;
		[FieldFixedLength(1), CampoObrigatorio]
		public string TipoDeRegistro = "3";

		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
		public Int32 NumeroSequencialDoRegistro;
		[FieldFixedLength(1), CampoObrigatorio]
		public string Segmento = "N";

		[FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
		public Int32 TipoDeMovimento;

		[FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
		public Int32 CodigoDeInstrucaoParaMovimento;

		[FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
		public String NumeroDocAtribuidoPelaEmpresa;

		[FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
		public String NumeroaDocAtribuidoPeloBanco;

		[FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
		public String Contribuinte;

		[FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoPagamento;

		[FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)),
		FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDoPagamento;

		[FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
		public String CodigoDaReceita;

		[FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
		public Int32 TipoDaInscricaoDaEmpresa;

		[FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
		public String NumeroDaInscricaoDaEmpresa;

		/// <summary>
		/// Columns 133-140 follow the registration number directly, so the columns after this point
		/// sit two earlier than where the Tributo field would have put them.
		/// </summary>
		[FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
		public String IeCodMunicipioNrDeclaracao;

		/// <summary>
		/// Eighteen zero-padded columns at 141-158, kept as text.
		/// </summary>
		[FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
		public String DocumentoOrigem;

		/// <summary>
		/// Principal and monetary update take 15 columns each (159-173 and 174-188), one more than
		/// interest and fine.
		/// </summary>
		[FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)),
		FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorPrincipal;

		[FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)),
		FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorAtualizacaoMonetaria;

		[FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)),
		FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorJuros;

		[FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)),
		FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorMulta;

		/// <summary>
		/// Columns 217-224, written as day, month and four-digit year.
		/// </summary>
		[FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime Vencimento;

		/// <summary>
		/// Columns 225-230, zero-padded text ending just before the return codes.
		/// </summary>
		[FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
		public String PeriodoOuParcela;

		[FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
		public String OcorrenciasDeRetorno;


	}
}
