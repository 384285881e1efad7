/*
 * Maps the 240-character batch header record of a CNAB 240 payment file to fixed-length fields, so
 * FileHelpers can write or read the line by position. FileHelpers lays the fields out in
 * declaration order, so the widths, which sum to 240, must follow the column ranges in the
 * trailing comments. Inserting, removing or reordering a field shifts every later column.
 * Initializers supply the record type, operation and layout code for newly built instances, and a
 * record that is read back replaces them.
 */
using System;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote1
{
	[FixedLengthRecord]
	public class BancoMercantil240HeaderDoLoteV046
	{
		[FieldFixedLength(3)]
		[CampoObrigatorio]//001 a 003    
		public String CodigoDoBanco;
		/// <summary>
		/// Right-aligned with '0', so lot 1 is written as "0001". Only values up to 9999 fit in the
		/// four columns.
		/// </summary>
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoDoLote;//004 007 004    
		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public String TipoDeRegistro = "1";//008 008 001
		[FieldFixedLength(1)]
		public String TipoDeOperacao = "C";//009 009 001
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public int TipoDeServico;// 010 011 002
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public int FormaDePagamento;// 012 013 002
		[FieldFixedLength(3)]
		[CampoObrigatorio]
		[FieldAlign(AlignMode.Right, '0')]
		public String LayoutDoLote = "046";//014 016 003    
		/// <summary>
		/// One filler column. Left alignment with spaces means an empty value is padded out as a
		/// blank.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos1;//017 017 001    
		/// <summary>
		/// An int one column wide, so only a single digit, 0 to 9, fits here.
		/// </summary>
		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public int TipoDaInscricaoDaEmpresa;//018 018 001    
		/// <summary>
		/// Fourteen columns filled from the left with zeros, so an eleven-digit number gains three
		/// leading zeros.
		/// </summary>
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public String NumeroDaInscricaoDaEmpresa;//019 032 014    
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String CodigoDoConvenio;//033 052 020
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Agencia;// 053 057 005
		/// <summary>
		/// Padded with a space rather than '0', so an empty check digit stays blank instead of
		/// becoming "0". The same holds for the other single-digit fields below.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String DigitoDaAgencia;// 058 058 001
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Conta;// 059 070 012
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String DigitoDaConta;// 071 071 001
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String DigitoAgenciaEConta;// 072 072 001
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String NomeDaEmpresa;//073 102 030    
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Informacao1;//103 142 040    
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String EnderecoDaEmpresa;//143 172 030    
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Numero;//173 177 005    
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Complemento;//178 192 015    
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Cidade;//193 212 020    
		/// <summary>
		/// Eight zero-padded columns, so a shorter numeric value keeps its digits at the right end.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Cep;//213 220 008    
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Estado;//221 222 002    
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String IndicativoDeFormaDePagamento;//223 224 002    
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos2;//225 230 006    
		/// <summary>
		/// The last ten columns, 231 to 240, bring the record to exactly 240 characters.
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String OcorrenciasDeRetorno;//231 240 010
	}
}
