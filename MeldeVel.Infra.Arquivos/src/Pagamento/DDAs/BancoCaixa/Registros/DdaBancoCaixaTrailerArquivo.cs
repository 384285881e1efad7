/*
 * Maps the file trailer line (record type "9") for FileHelpers in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoCaixa.Registros
{

    /// <summary>
    /// Registro Trailler do arquivo - 9
    /// ---> Registro Obrigatório
    /// </summary>
    [FixedLengthRecord()]
    public class DdaBancoCaixaTrailerArquivo
    {
        /// <summary>
        /// This is the file trailer. Its widths add up to 240: 3+4+1+9+6+6+211.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeLote;


        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos01;

        /// <summary>
        /// Columns 18–23 and 24–29 hold the batch and record counts as six zero-padded digits, so
        /// 12 records are written as "000012". Counts above 999999 do not fit.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalLotes;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistros;

        [FieldFixedLength(211)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos02;
    }
}
