using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros
{
    /// <summary>
    /// File trailer, 240 columns: 3+4+1+9+6+6+6+205. Count fields are strings, so the caller must
    /// supply the totals already as text.
    /// </summary>
    [FixedLengthRecord()]
    public class BankOfAmerica240TrailerDoArquivo
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;
        /// <summary>
        /// Padding with '9' turns the default "9" into "9999" in columns 4 to 7.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '9')]
        public string LoteServico = "9";
        /// <summary>
        /// After the padded lot field, so the type sits at column 8.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoRegistro = "9";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeLotes;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistros;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(205), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;


    }
}
