/*
 * Describes an S segment line of 240 columns whose first 18 columns match the other S layout,
 * through the print type in column 18. After that it holds five 40-column messages in columns
 * 19-218, followed by 22 blanks.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros
{
	using FileHelpers;

	[FixedLengthRecord()]
	public class BancoBradescoCob240SegmentoS3Uni
	{
		[FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')] public string Banco;
		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')] public string LoteDeServico;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "3";
		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')] public string SequencialRegistroLote;
		[FieldFixedLength(1)] public string Segmento = "S";
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string Brancos;
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] public string CodigoMovimentoRemessa;
		/// <summary>
		/// TipoImpressao in column 18 is the last column this layout shares with the other S
		/// layout. From column 19 the two layouts differ.
		/// </summary>
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string TipoImpressao;
		/// <summary>
		/// Mensagem5 through Mensagem9 follow one another in 40-column steps, so Mensagem7 takes
		/// columns 99-138.
		/// </summary>
		[FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')] public string Mensagem5;
		[FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')] public string Mensagem6;
		[FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')] public string Mensagem7;
		[FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')] public string Mensagem8;
		[FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')] public string Mensagem9;
		[FieldFixedLength(22), FieldAlign(AlignMode.Left, ' ')] public string Brancos2;
	}
}
