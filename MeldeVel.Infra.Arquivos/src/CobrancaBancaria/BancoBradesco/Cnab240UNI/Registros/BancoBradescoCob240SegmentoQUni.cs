namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros
{
	using FileHelpers;
	using MeldeVel.Infra.Arquivos.Conversores;

	/// <summary>
	/// The payer segment has the same 17-column prefix as P, covering bank, batch, record type,
	/// sequence, segment letter, blank and action. All widths add up to 240.
	/// </summary>
	[FixedLengthRecord()]
	public class BancoBradescoCob240SegmentoQUni
	{
		[FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')] public string Banco;
		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')] public string LoteDeServico;
		/// <summary>
		/// The record type and the letter Q sit in columns 8 and 14, before the data fields.
		/// </summary>
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "3";
		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')] public string SequencialRegistroLote;
		[FieldFixedLength(1)] public string Segmento = "Q";
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string Brancos;
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] public string AcaoRemessa;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string TipoInscricaoSacado;
		/// <summary>
		/// The registration number is right-aligned and zero-filled to 15 digits, so shorter
		/// document numbers get leading zeros.
		/// </summary>
		[FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')] public string InscricaoSacado;
		[FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')] public string NomeDoSacado;
		[FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')] public string EnderecoDoSacado;
		[FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')] public string BairroSacado;
		/// <summary>
		/// The postal code is zero-filled to 8 digits. A value written with a separator would take
		/// 9 characters and not fit.
		/// </summary>
		[FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')] public string CepSacado;
		[FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')] public string CidadeSacado;
		[FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')] public string UfSacado;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string TipoInscricaoSacador;
		[FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')] public string InscricaoSacador;
		[FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')] public string NomeDoSacador;
		[FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')] public string BancoCorrespondente;
		[FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')] public string NossoNumeroBancoCorrespondente;
		[FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')] public string Brancos5;
	}
}
