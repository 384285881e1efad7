/*
 * Describes one 400-character fixed-width detail line whose first column is "1", for FileHelpers
 * to read or write. The field widths, declared in order, add up to exactly 400. Each field's
 * alignment attribute sets its padding: text marked right-aligned with '0' is zero-filled on the
 * left, and left-aligned text with ' ' is space-filled on the right. Money fields pass through
 * TwoDecimalsConverter, and the two DateTime fields use a six-column day-month-year format.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank.Cnb400.Registros
{
	[FixedLengthRecord]
	public class BancoCitibankCob400Detalhe1
	{
		/// <summary>
		/// Record type is the first column and defaults to "1" when the record is written.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "1";

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string EmpresaTipoInscricao;

		/// <summary>
		/// Unlike InscricaoPagador, the company's number is space-filled on the right, so "12345"
		/// is written as "12345" followed by nine spaces.
		/// </summary>
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EmpresaInscricao;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Convenio;

		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroControle;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string EspecieTitulo;

		/// <summary>
		/// Zero-filled on the left to twelve digits, so "4567" is written as "000000004567".
		/// </summary>
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right,'0')]
		public string NossoNumero;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, '0')]
		public string TipoCodigoBarra;

		/// <summary>
		/// Kept as text, like DataLimiteDesconto, so a slip without a second discount writes zeros.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDescontoLimte2;

		/// <summary>
		/// TwoDecimalsConverter maps between the decimal and its text, and the zero padding applies
		/// only to the text it produces.
		/// </summary>
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDesconto2;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoCarteira;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoOcorrencia;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDoDocumento;

		/// <summary>
		/// Always six characters (day, month, two-digit year), which is why no alignment attribute
		/// is needed.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataVencimento;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDoTitulo;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string BancoCobranca;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zerros;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoEmissao;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Aceite;

		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataEmissao;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Instrucao1;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, '0')]
		public string DiasValidadeInstrucao;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorJurosDia;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataLimiteDesconto;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDesconto;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		/// <summary>
		/// IOF gets 9 columns where the other amounts get 13, through the same converter.
		/// </summary>
		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorIof;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorAbatimento;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricaoPagador;
		
		/// <summary>
		/// The payer's number is zero-filled on the left, so an 11-digit value gains three leading
		/// zeros to reach 14.
		/// </summary>
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string InscricaoPagador;
		
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomePagador;
		
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EnderecoPagador;
		
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string BairroPagador;
		
		/// <summary>
		/// A seven-digit value such as "1310100" is written as "01310100".
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CepPagador;
		
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CidadePagador;
		
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EstadoPagador;
		
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SacadorMensagem;
		
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos4;
		
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Moeda;
		
		/// <summary>
		/// Zero-filled to six digits, so "7" is written as "000007".
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistro;
	}
}
