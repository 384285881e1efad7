/*
 * Maps one fixed-width line onto fields in declaration order through FileHelpers, and
 * AllowLessChars lets the engine accept lines shorter than the full layout. The fields before the
 * filler span 121 characters, and the 903-character filler brings the line to 1024.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
	[FixedLengthRecord(FixedMode.AllowLessChars)]
	public class Eevc005Request
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDoPv;

		/// <summary>
		/// Nine digits fit an int: the largest, 999999999, is below int.MaxValue, so parsing this
		/// column cannot overflow.
		/// </summary>
		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumeroDoRv;

		[FieldFixedLength(16)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDoCartao;

		/// <summary>
		/// The 15 characters are handed to Convert2Decimal from the project's extensions instead of
		/// being parsed by a built-in converter.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		public decimal ValorDaTransacaoCv;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDaTransacaoCv;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Referencia;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDoProcesso;

		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDoCvNsu;

		[FieldFixedLength(06)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDaAutorizacao;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoRequest;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataLimiteDocumento;

		[FieldFixedLength(01)]
		[FieldAlign(AlignMode.Left, '0')]
		[FieldOptional]
		public string Bandeira;

		[FieldFixedLength(903)]
		[FieldAlign(AlignMode.Left, ' ')]
		[FieldOptional]
		public string Livre;
	}
}
