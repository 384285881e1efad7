using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote2
{
    /// <summary>
    /// Batch header with layout "040", 240 columns. It matches the "012" header through column 222,
    /// the state field. It has no payment form indicator, so the blank field that follows is 8 wide
    /// (223-230) rather than 6. Record type 8, operation 9, layout 14-16, return codes 231-240. LayoutDoLote defaults to "40", and the right alignment with '0' pads it to
    /// "040" in the file. The registration type field here is zero-padded, while the other two
    /// headers mark it with CampoObrigatorio instead.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSergipe240HeaderDoLoteV040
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
        /// Tipo de serviço.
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
        public string LayoutDoLote = "40";

        /// <summary>
        /// Brancos.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Tipo da inscrição da empresa
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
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
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        /// <summary>
        /// Número da Conta
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Dígito da Conta
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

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
        /// Brancos.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Ocorréncia de retorno.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;



    }
}
