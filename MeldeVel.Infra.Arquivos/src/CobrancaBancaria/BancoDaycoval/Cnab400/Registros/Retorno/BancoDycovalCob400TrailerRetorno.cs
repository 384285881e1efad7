/*
 * Maps the 400-character closing line of a return file. Columns 1 to 7 hold record type 9, a
 * return code, a two-column service code and a three-column bank code. Then come 98 zero columns,
 * 289 blanks, and the sequence number in columns 395 to 400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400.Registros.Retorno
{
	[FixedLengthRecord]
	public class BancoDycovalCob400TrailerRetorno
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "9";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoRetorno ;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoServico;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDoBanco;

		[FieldFixedLength(98)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros1 ;

		[FieldFixedLength(289)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;
		
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
		
	}
}
