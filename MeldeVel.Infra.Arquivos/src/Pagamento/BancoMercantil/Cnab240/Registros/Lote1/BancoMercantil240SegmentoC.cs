/*
 * Describes segment C of a CNAB 240 payment detail, which carries tax and deduction amounts plus a
 * second favored account block. FileHelpers writes and reads the fields in declaration order. The
 * widths sum to 240, with a 93-column filler taking up the tail. Amount fields use
 * TwoDecimalsConverter with zero padding, and account digits use space padding.
 */
using System;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote1
{
	[FixedLengthRecord]
	public class BancoMercantil240SegmentoC
	{
		[FieldFixedLength(3)]
		[CampoObrigatorio]//001 a 003   
		public String CodigoDoBanco;
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoDoLote;//004 007 004    
		/// <summary>
		/// Unlike segments A and B, the record type here is right-aligned with '0' instead of
		/// carrying CampoObrigatorio. Because the field is one column wide, the default "3" is
		/// written unchanged.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public String TipoDeRegistro = "3";//008 008 001
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumeroSequencialDoRegistro;//009 013 005    
		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public String Segmento = "C";//014 014 001
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos1;//015 017 003    
		/// <summary>
		/// The five amounts from ValorDeIrrf to ValorDeOutrosAcrescimos occupy columns 18 to 92
		/// back to back, each 15 zero-filled columns.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDeIrrf;//018 032 015    
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDeIss;//033 047 015    
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDeIof;//048 062 015    
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDeOutrasDeducoes;//063 077 015    
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDeOutrosAcrescimos;//078 092 015    
		/// <summary>
		/// The account block at columns 93 to 112 repeats the favored agency and account layout of
		/// segment A, without a bank code in front.
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public String AgenciaFavorecido;//093 097 005    
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String AgenciaFavorecidoDigito;//098 098 001    
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public String ContaFavorecido;//099 110 012    
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String ContaFavorecidoDigito;//111 111 001    
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String AgenciaContaFavorecidoDigito;//112 112 001    
		/// <summary>
		/// Placed after the account block at columns 113 to 127, not next to the other amounts, so
		/// its position depends on the account fields keeping their widths.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public Decimal ValorDeInss;//113 127 015    
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String NumeroContaCreditada;//128 147 020    
		/// <summary>
		/// A 93-column filler from 148 to 240. It is left-aligned with spaces, so an empty value is
		/// written as blanks that pad the line to full length.
		/// </summary>
		[FieldFixedLength(93)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos2;//148 240 093
	}
}
