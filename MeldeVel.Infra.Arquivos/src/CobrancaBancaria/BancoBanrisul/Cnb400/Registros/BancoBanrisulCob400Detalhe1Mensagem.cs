/*
 * Describes a 400-character fixed-width type-1 line for FileHelpers that carries three free-text
 * messages for a bank slip. FileHelpers lays fields out in declaration order, so these widths must
 * sum to 400, and resizing or moving a field shifts every column after it. Right-aligned fields
 * are padded with zeros on the left, and left-aligned text is padded with spaces on the right.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400.Registros
{
    [FixedLengthRecord()]
	public class BancoBanrisulCob400Detalhe1Mensagem
	{
        /// <summary>
        /// Defaults to "1", so a new instance is already marked as a detail line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCnpjEmpresa;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCedente;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoTituloBeneficario;

        /// <summary>
        /// Sits at positions 63-72 and is zero-filled, so 12345 is written as 0000012345.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoCarteira;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ControleCanal;

        /// <summary>
        /// Each message takes 90 characters and follows its own one-character control field, so the
        /// messages fill positions 112-201, 203-292 and 294-383.
        /// </summary>
        [FieldFixedLength(90)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MensagemBoleto1;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ControleCanal2;

        [FieldFixedLength(90)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MensagemBoleto2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ControleCanal3;

        [FieldFixedLength(90)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MensagemBoleto3;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Ends the line at positions 395-400 and is zero-filled, so 7 becomes 000007.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
