using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote1
{
    /// <summary>
    /// Batch header with layout "045", 240 columns. It matches the "012" header except that the
    /// 12-column account and 1-column account digit become one 13-column ContaComDigito (59-71).
    /// The caller must append the digit to the account number before assigning it, and zero-padding
    /// then fills the field on the left. For example, account "4567" with digit "8" is written as
    /// "0000000045678". DigitoDaAgencia pads with '0' here rather than a space, so an empty value
    /// is written as "0". The remaining offsets match the "012" header: record type 8, operation 9,
    /// layout "045" at 14-16, indicator 223-224, blanks 225-230, return codes 231-240.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSergipe240HeaderDoLoteV045
    {
        /// <summary>
        /// Código do banco, na compensação.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Código do lote.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Tipo de registro = 1
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "1";
        /// <summary>
        /// Tipo de operação = C
        /// </summary>
        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";

        /// <summary>
        /// Tipo de servico.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        /// <summary>
        /// Forma de pagamento
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;
        /// <summary>
        /// Layout do lote
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "045";

        /// <summary>
        /// Brancos.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Tipo da inscrição da empresa
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Número da inscrição da empresa.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Código do convenio.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;

        /// <summary>
        /// Número da Agência
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Dígito da Agência
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoDaAgencia;

        /// <summary>
        /// Conta com dígito:
        /// Número da Conta + Dígito da Conta
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string ContaComDigito;
    
        /// <summary>
        /// Dígito da Agência e Conta
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;

        /// <summary>
        /// Nome da Empresa.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// Informacão 1.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Informacao1;

        /// <summary>
        /// Endereco da empresa.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDaEmpresa;

        /// <summary>
        /// Número.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        /// <summary>
        /// Complemento.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        /// <summary>
        /// Cidade.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>
        /// Cep.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// Estado.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        /// <summary>
        /// Indicativo de Forma de Pagamento
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string IndicativoDeFormaDePagamento;

        /// <summary>
        /// Brancos.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Ocorréncia de retorno.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;



    }
}
