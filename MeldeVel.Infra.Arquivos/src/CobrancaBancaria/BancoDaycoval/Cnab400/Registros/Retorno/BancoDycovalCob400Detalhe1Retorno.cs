/*
 * Maps one 400-character detail line of record type 1 read from a return file. It holds the bill's
 * identifiers, occurrence code and date, due date, and the amounts for the bill, fee, IOF,
 * discount, payment and interest. Declaration order fixes each column, so the layout differs from
 * the outgoing type 1 line. The bill value sits in columns 153 to 165 here and in 127 to 139
 * there, while Ocorrencia stays in columns 109 and 110 in both.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400.Registros.Retorno
{
	[FixedLengthRecord]
	public class BancoDycovalCob400Detalhe1Retorno
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "1";

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoInscricao;		

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaInscricao; 

		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Convenio;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos1;

		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SeuNumero;

		/// <summary>
		/// Columns 63 to 73, giving eleven digits, three more than the eight-column NossoNumero of
		/// the outgoing line.
		/// </summary>
		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NossoNumero;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos3; 

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string NossaCarteira; 

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string NossoNumeroComDigito; 

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string NossoNumeroBancario; 

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, '0')]
		public string CodigoCarteira; 

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Ocorrencia; 
		
		/// <summary>
		/// The occurrence date, due date and recording date stay as raw six-character strings, and
		/// no date conversion happens when the line is read.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Left, '0')]
		public string DataDaOcorrencia; 
		
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDoDocumento; 

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos5; 

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Left, '0')]
		public string DataVencimento; 		

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDoTitulo;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDoBanco;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaCobradora;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Especie;

		/// <summary>
		/// Fee in columns 176 to 188, followed by 26 blank columns, 189 to 214, before ValorDoIof.
		/// </summary>
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDaTarifa;

		[FieldFixedLength(26)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos6;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDoIof;
		
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zero1;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDoDesconto;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorPago;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDeJuros;
		
		/// <summary>
		/// A single 97-character block covering columns 280 to 376.
		/// </summary>
		[FieldFixedLength(97)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Complemento;  
		
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, '0')]
		public string CodigoMoeda;  

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string MotivosRejeicao; 

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataGravacao; 

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos7;

		/// <summary>
		/// Columns 395 to 400 close the line, the same position the sequence number has in every
		/// other 400-character record of this layout.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;		
	}
}
