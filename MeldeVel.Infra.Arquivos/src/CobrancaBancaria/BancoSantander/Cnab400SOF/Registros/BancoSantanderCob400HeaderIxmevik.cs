/*
 * Maps the 400-character type "0" first line, which carries service literals, a transmission code,
 * company and bank names, a ddMMyy generation date, 294 characters of filler and a six-character
 * sequence number.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF.Registros {
	[FixedLengthRecord]
	public class BancoSantanderCob400HeaderIxmevik {
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "0";

		/// <summary>
		/// An int in a one-character field, so only values 0 to 9 fit.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoRemessa;

		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string LiteralRemessa;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeServico;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string LiteralServico;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoDeTransmissao;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaEmpresa;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoBanco;

		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataGeracao;

		/// <summary>
		/// This filler takes positions 101 to 394, so the sequence number lands in the last six
		/// characters.
		/// </summary>
		[FieldFixedLength(294)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
