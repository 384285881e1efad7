/*
 * Describes the batch header used with segment J and J52 records as a 240-character FileHelpers
 * fixed-width record, laid out in declaration order. It matches Safra240HeaderDoLoteV045 column
 * for column up to the state field, but presets layout 40 and has no payment form indicator; a
 * wider blank field takes those columns so the line still totals 240. Batch number, service,
 * payment form, company and account details are left for the caller.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote2
{
    [FixedLengthRecord]
    public class Safra240HeaderDoLoteV040
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "422";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;

        /// <summary>
        /// Assigned as two characters; right alignment with zero padding writes it into the three
        /// columns as 040.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "40";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Single column with no alignment attribute, so only values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Zero-padded on the left to fourteen digits, so a shorter number is right-justified.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Informacao1;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDaEmpresa;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        /// <summary>
        /// Eight blanks cover the two indicator columns and six blanks that the V045 header has at
        /// this point, ending at column 230.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Ten closing columns finish the line at position 240.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
