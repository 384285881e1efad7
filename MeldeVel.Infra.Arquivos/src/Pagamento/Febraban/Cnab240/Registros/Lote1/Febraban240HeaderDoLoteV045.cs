/*
 * Maps one 240-column batch header line for FileHelpers fixed-length reading and writing: record
 * type "1" with layout code "045". Each public field becomes one column span, in declaration
 * order. Numeric and account fields are padded on the left with zeros, and text fields on the
 * right with spaces. The class has no behaviour, so whatever fills an instance decides every value
 * except the initialised ones.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote1
{
    /// <summary>
    /// The field order fixes the column positions. The widths total 240, matching the V012 layout:
    /// 3+4+1+1+2+2+3+1+1+14+20+5+1+12+1+1+30+40+30+5+15+20+8+2+2+6+10.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Bug", "S3427:Method overloads with default parameter values should not overlap", Justification = "<Pending>")]
    [FixedLengthRecord()]
    public class Febraban240HeaderDoLoteV045
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;


        /// <summary>
        /// Padded with zeros to four digits, so batch 1 is written as 0001 in columns 4-7.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";
        /// <summary>
        /// Column 9 defaults to "C" and, unlike the record type and layout fields, carries no
        /// CampoObrigatorio mark.
        /// </summary>
        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";


        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;
        /// <summary>
        /// Columns 14-16. The default "045" already fills all three positions, so the zero padding
        /// only acts if a shorter value is assigned.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "045";


        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// A single column (18) holding an int with no explicit alignment, so only one-digit values
        /// fit.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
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

        /// <summary>
        /// Columns 213-220. A postal code given without its leading zeros gets them back from the
        /// right alignment.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string IndicativoDeFormaDePagamento;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// The last ten columns, 231-240. With left alignment an empty value becomes ten spaces.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
