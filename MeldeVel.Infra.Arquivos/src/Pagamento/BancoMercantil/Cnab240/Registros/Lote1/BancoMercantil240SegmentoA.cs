/*
 * Describes segment A of a detail record in a CNAB 240 payment batch. It holds the favored party's
 * bank data, the payment date and the amounts, each at fixed columns of a 240-character line that
 * FileHelpers handles in field declaration order. TipoDeRegistro and Segmento default to "3" and
 * "A" for new instances, and records read back replace them. Amounts pass through
 * TwoDecimalsConverter and the scheduled date through a ddMMyyyy converter, while the actual
 * payment date stays plain text.
 */
using System;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote1
{
	[FixedLengthRecord]
	public class BancoMercantil240SegmentoA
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
		/// <summary>
		/// Numbers the record within its lot. Five zero-padded columns hold up to 99999, so 12 is
		/// written as "00012".
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumeroSequencialDoRegistro;//009 013 005    
		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public String Segmento = "A";//014 014 001
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public String TipoDeMovimento;//015 015 001    
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String InstrucaoParaMovimento;//016 017 002   
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Camara;//018 020 003    
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public String BancoFavorecido;//021 023 003    
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public String AgenciaFavorecido;//024 028 005    
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String AgenciaFavorecidoDigito;//029 029 001    
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public String ContaFavorecido;//030 041 012    
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String ContaFavorecidoDigito;//042 042 001    
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String ContaFavorecidoDigitoAgenciaEConta;// 043 043 001    
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String NomeDoFavorecido;//044 073 030    
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String SeuNumero;//074 093 020
		/// <summary>
		/// The ddMMyyyy pattern gives two digits of day, two of month and four of year, filling all
		/// eight columns. When reading, text that does not match the pattern cannot be converted to
		/// a DateTime.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoPagamento;//094 101 008
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public String QuantidadeMoeda;//102 116 015
		/// <summary>
		/// Fifteen zero-filled columns. The conversion between this text and the decimal is left to
		/// TwoDecimalsConverter.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDoPagamento;//117 131 015    
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String NossoNumero;//132 151 020    
		/// <summary>
		/// Kept as text rather than DateTime, so blanks or zeros in a received line are taken as
		/// they are, with no date parsing.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public String DataRealDoPagamento;//152 159 008    
		/// <summary>
		/// Uses the same converter and width as ValorDoPagamento, at columns 160 to 174.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorRealDoPagamento;// 160 174 015 
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String Informacao2;//175 214 040    
		/// <summary>
		/// The three finality fields together span columns 215 to 223. A short code is padded with
		/// spaces on its left.
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String FinalidadeDoc;//215 216 002    
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String FinalidadeTed;// 217 221 005    
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String FinalidadeComplementar;//222 223 002
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos;//224 226 003    
		/// <summary>
		/// Three columns, filled by default with the currency code GALTAVEX.
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String MoedaTipo = "GALTAVEX";//227 229 003     
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public String AvisoAoFavorecido;//230 230 001
		/// <summary>
		/// Ten columns ending at 240 close the record.
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Ocorrencias;//231 240 010
	}
}
