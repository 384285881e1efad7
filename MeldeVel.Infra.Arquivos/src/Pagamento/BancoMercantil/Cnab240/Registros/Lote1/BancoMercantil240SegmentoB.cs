/*
 * Describes segment B of a CNAB 240 payment detail. It holds the favored party's registration
 * number and address, a due date, and the document amount with its abatement, discount, late and
 * penalty values. FileHelpers places the fields in declaration order, and their widths add up to
 * 240. Type "3" and segment "B" are defaults for new instances.
 */
using System;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote1
{
	[FixedLengthRecord]
	public class BancoMercantil240SegmentoB
	{
		[FieldFixedLength(3)]
		[CampoObrigatorio]//001 a 003   
		public String CodigoDoBanco;
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoDoLote;//004 007 004    
		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public String TipoDeRegistro = "3";//008 008 001
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumeroSequencialDoRegistro;// 009 013 005    
		/// <summary>
		/// Occupies column 14, right after the five-digit sequence number. Its default "B" differs
		/// from the "A" and "C" defaults of the sibling segment classes, which share the same first
		/// thirteen columns.
		/// </summary>
		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public String Segmento = "B";
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos1;//015 017 003    
		/// <summary>
		/// An int one column wide, so only one digit can be written.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public int TipoDaInscricaoDaEmpresa;//018 018 001    
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public String NumerodaInscricaoDoFavorecido;//019 032 014    
		/// <summary>
		/// Has no FieldAlign, so FileHelpers applies its default alignment and padding to this
		/// thirty-column address.
		/// </summary>
		[FieldFixedLength(30)]
		public String EnderecoDoFavorecido;//033 062 030    
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public String NumeroDoFavorecido;//063 067 005    
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String ComplementoDoFavorecido;//068 082 015    
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String BairroDoFavorecido;//083 097 015    
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String CidadeDoFavorecido;//098 117 020    
		/// <summary>
		/// Aligned right with '0', so a short postal code gets zeros in front, not on its right.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public String CepDoFavorecido;//118 125 008    
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String EstadoDoFavorecido;//126 127 002
		/// <summary>
		/// The eight-character ddMMyyyy pattern exactly fills the field. Text that does not match
		/// it cannot be converted to a DateTime on reading.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoVencimento;//128 135 008
		/// <summary>
		/// Starts five back-to-back 15-column amounts covering columns 136 to 210. Each is
		/// zero-filled and converted by TwoDecimalsConverter.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDoDocumento;//136 150 015
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDeAbatimento;//151 165 015
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDoDesconto;//166 180 015    
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDeMora;//181 195 015    
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDeMulta;//196 210 015    
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String NrDocumentoDoFavorecido;//211 225 015
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public String AvisoAoFavorecido;//226 226 001        
		/// <summary>
		/// Six zero-padded columns, 227 to 232.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public String CodigoUgCentraliuzadora;//227 232 006    
		/// <summary>
		/// Eight columns close the record at 240. This is two fewer than the ten-column occurrence
		/// fields of the header and segment A.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, '0')]
		public String Ocorrencias;//233 240 008
	}
}
