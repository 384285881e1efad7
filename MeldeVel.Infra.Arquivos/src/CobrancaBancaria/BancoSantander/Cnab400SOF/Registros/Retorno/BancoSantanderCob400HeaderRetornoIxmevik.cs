/*
 * Maps the 400-character type "0" first line of this layout, which holds literals, a company code
 * and name, bank fields, a movement date, density fields, a number and a sequence number. All of
 * these are text except the int CodigoRemessa.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF.Registros.Retorno {
	[FixedLengthRecord]
	public class BancoSantanderCob400HeaderRetornoIxmevik {
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public String TipoDeRegistro = "0";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public Int32 CodigoRemessa;

		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String LiteralRetorno;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String TipoDeServico;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String LiteralServico;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String CodigoEmpresa;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String NomeDaEmpresa;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Banco;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String NomeDoBanco;

		/// <summary>
		/// Kept as six raw characters rather than a DateTime, unlike DataGeracao in the other
		/// header, so no date parsing runs on read.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public String DataMovimento;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Densidade;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String UnidadeDensidade;

		/// <summary>
		/// Left-aligned with '0' fill: "12" becomes "12000", so the zeros go on the right.
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Left, '0')]
		public String NumeroRetorno;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos3;

		[FieldFixedLength(275)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos4;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public String SequencialRegistro;
	}
}
