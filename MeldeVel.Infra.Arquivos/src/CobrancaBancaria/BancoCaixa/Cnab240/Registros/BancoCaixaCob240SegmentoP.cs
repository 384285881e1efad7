/*
 * Maps detail record type "3", segment "P", which holds a title's number, due date, amounts,
 * interest, discount, protest and write-off settings. FileHelpers places its fields in declaration
 * order across 240 characters. Its leading columns (bank, batch, record type, sequence, segment
 * letter) have the same widths as in segment Q.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros
{
	[FixedLengthRecord]
	public class BancoCaixaCob240SegmentoP
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "3";

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistroLote;

		/// <summary>
		/// There is no FieldAlign here, so the library's default padding would apply. The preset
		/// "P" already fills the single character.
		/// </summary>
		[FieldFixedLength(1)]
		public string Segmento = "P";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMovimentoRemessa;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaDigito;

		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoConvenio;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Zeros1;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ModalidadeCarteira;
        
		/// <summary>
		/// Left-aligned with spaces, so a shorter number keeps its digits at the start and blanks
		/// fill the rest of the 17 characters.
		/// </summary>
		[FieldFixedLength(17)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NossoNumero;
		
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoCarteira;
		
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string FormaDeCadastramento;
		
		/// <summary>
		/// Right-aligned with a space rather than a zero, so an empty value is written as a blank.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string TipoDocumento;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string EmissaoBoleto;
		
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DistribuicaoBoleto;

		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDocumento;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		/// <summary>
		/// A DateTime field always produces a date. Where a date may be absent, this record uses
		/// zero-padded string fields such as DataJuros instead.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataVencimento;

		/// <summary>
		/// TwoDecimalsConverter does the text conversion, and the result is then left-padded with
		/// zeros to 15 characters.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(Infra.Arquivos.Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoTitulo;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaCobranca;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, '0')]
		public string AgenciaCobrancaDac;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string EspecieTitulo;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Aceito;

		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataEmissao;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoJuros;

		/// <summary>
		/// A zero-padded string rather than a converted date: an empty value writes "00000000", and
		/// any real date must arrive already formatted.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataJuros;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(Infra.Arquivos.Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal JurosDia;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDesconto1;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDesconto1;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(Infra.Arquivos.Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDesconto1;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(Infra.Arquivos.Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorIof;

		/// <summary>
		/// The amount columns (title value, daily interest, discount, IOF, rebate) all share the
		/// same 15-character converter and zero padding.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(Infra.Arquivos.Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorAbatimento;

		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UsoDaEmpresa;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoProtesto;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DiasProtesto;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoBaixaDevolucao;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DiasParaBaixaDevolucao;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMoeda;

		/// <summary>
		/// Right-aligned with zeros, so an empty value is written as ten zeros.
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros2;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AutorizaPagtoParceial;
	}
}
