/*
 * Describes one S segment line of 240 columns. Columns 16-17 hold the movement code, column 18 the
 * print type, columns 19-20 a print line number, columns 21-160 one 140-column message and columns
 * 161-162 a font type. Columns 163-240 are blank.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros
{
	using FileHelpers;

	[FixedLengthRecord()]
	public class BancoBradescoCob240SegmentoS1E2Uni
	{
		[FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')] public string Banco;
		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')] public string LoteDeServico;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "3";
		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')] public string SequencialRegistroLote;
		/// <summary>
		/// This class and BancoBradescoCob240SegmentoS3Uni both carry the letter S, so the segment
		/// letter alone cannot tell which layout a line uses.
		/// </summary>
		[FieldFixedLength(1)] public string Segmento = "S";
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string Brancos;
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] public string CodigoMovimentoRemessa;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string TipoImpressao;
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] public string NrLinhaImpressao;
		/// <summary>
		/// Mensagem is one 140-character block. Text longer than 140 characters cannot spill into
		/// TipoFonte, which always starts at column 161.
		/// </summary>
		[FieldFixedLength(140), FieldAlign(AlignMode.Left, ' ')] public string Mensagem;
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] public string TipoFonte;
		[FieldFixedLength(78), FieldAlign(AlignMode.Left, ' ')] public string Brancos2;
	}
}
