/*
 * Maps the 240-character file trailer of a CNAB 240 statement: three six-digit counters between a
 * 17-character prefix and 205 trailing blanks, all read as strings in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Voiter.Cnab240.Registros
{
    [FixedLengthRecord]
	public class ExtratoCnab240IndusvalTrailerArquivo
    {
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		/// <summary>
		/// The counters stay as zero-padded strings, so callers must parse them before doing
		/// arithmetic.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string QuantidadeLoteArquivo;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string QuantidadeRegistroArquivo;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string QuantidadeContasConciliadas;

		[FieldFixedLength(205)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

	}
}
