/*
 * Describes the 400-character detail line whose first column is "2", for FileHelpers. Its
 * identification columns, from record type through NossoNumero, repeat the widths and padding of
 * the type 1 line. They are followed by carteira, document number and a 300-column space-filled
 * message, which runs up to the six-digit sequence number.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank.Cnb400.Registros
{
	[FixedLengthRecord]
	public class BancoCitibankCob400Detalhe2
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "2";

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string EmpresaTipoInscricao;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EmpresaInscricao;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Convenio;

		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroControle;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string EspecieTitulo;

		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

		/// <summary>
		/// Here the document number is zero-filled on the left, while the type 1 line space-fills
		/// it on the right, so "123" is written as "0000000123".
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumento;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Ocorrencia;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		[FieldFixedLength(300)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string MensagemCedente;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
