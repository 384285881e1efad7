using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros
{
	/// <summary>
	/// Detalhe do arquivo - segmento S -Tipos 1 e 2
	/// </summary>
	[FixedLengthRecord()]
	public class BancoBradescoCob240SegmentoS1E2
	{
		/// <summary>
		/// Segment S line carrying one printed message. Widths total 240 in declaration order.
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "3";

		/// <summary>
		/// Numbered in the same lot sequence as the other segments of the bill.
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistroLote;

		// Segmento para cada tipo de registro
		[FieldFixedLength(1)]
		public string Segmento = "S";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		/// <summary>
		/// O valor da CodigoMovimentoRemessa deverá ser sempre 5
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMovimentoRemessa;

		/// <summary>
		/// Se CobradoraRecursos.TipoDeImpressao do boleto == "Monobloco" ==> TipoImpressao=1; se "Fatura" será = 2.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoImpressao;

		/// <summary>
		/// Two-digit print line number, for example 3 becomes 03.
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NrLinhaImpressao;

		/// <summary>
		/// The message fills 140 columns, left-aligned and padded with spaces.
		/// </summary>
		[FieldFixedLength(140)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem;

		/// <summary>
		/// Valores possíveis: 01=Nome Sacado;02=Endereço Sacado;03=Bairro;04-Cep/Sufixo;05-Cidade;06-Estado;26-Texto livre
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoFonte;

		/// <summary>
		/// Trailing blanks that bring the line to 240 columns.
		/// </summary>
		[FieldFixedLength(78)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
	}
}
