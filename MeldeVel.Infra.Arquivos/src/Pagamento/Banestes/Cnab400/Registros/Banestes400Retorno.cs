namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400.Registros
{
	using System;
	using FileHelpers;
    using MeldeVel.Infra.Arquivos.Conversores;
    /// <summary>
    /// Registro de detalhe
    /// </summary>
    [FileHelpers.FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class Banestes400Retorno
    {
		#region header

		/// <summary>
		/// [/001-002/2/9(02)] 01 = CPF (Pessoa Física) 02 = CNPJ (Pessoa/Jurídica)
		/// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
		public string TipoDeInscricaoDoCliente;

		/// <summary>
		/// [/003-016/2/9(14)] CPF zeros à esquerda ou CNPJ com quatro dígitos do sufixo do CNPJ, incluindo zeros não significativos.
		/// </summary>
        [FileHelpers.FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
		public string NumeroInscricaoCliente;

		/// <summary>
		/// [/017-027/2/9(11)] Conta corrente da empresa.
		/// </summary>
        [FileHelpers.FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
		public string ContaCorrente;

		/// <summary>
		/// [/028-032/2/?(5)]
		/// </summary>
        [FileHelpers.FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

		/// <summary>
		/// [/033-057/2/X(25)] 
		/// </summary>
        [FileHelpers.FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string IdentificacaoDaOperacaoNoCliente;

		/// <summary>
		/// [/058-071/2/9(14)] CPF zeros à esquerda ou CNPJ com quatro dígitos do sufixo do CNPJ, incluindo zeros não significativos.
		/// </summary>
        [FileHelpers.FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string InscricaoDoFornecedor;

		/// <summary>
		/// [/072-074/2/9(03)] Conforme tabela de códigos de documentos.
		/// </summary>
        [FileHelpers.FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string TipoDeDocumento;

		/// <summary>
		/// [/075-083/2/9(09)] Número sequencial de protocolo controlado pela empresa.
		/// </summary>
        [FileHelpers.FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
		public string NumeroProtocolo;

		/// <summary>
		/// [/084-085/2/9(02)] Códigos das Ocorrências do Arquivo de Retorno
		/// </summary>
        [FileHelpers.FieldFixedLength(2)]
		public string CodigoOcorrencia;

		/// <summary>
		/// [/086-095/2/X(10)] 
		/// </summary>
        [FileHelpers.FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDaTransacaoParaOCliente;

		/// <summary>
		/// [/096-103/2/9(08)] Data de vencimento (DDMMAAAA)
		/// </summary>
        [FileHelpers.FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(FileHelpers.ConverterKind.Date,"ddMMyyyy")]
		public DateTime DataVencimento;

		/// <summary>
		/// [/104-116/2/9(08)+V99] Valor do titulo, 2 casas decimais
		/// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
		public decimal ValorPagamento;

		/// <summary>
		/// [/117-119/2/9(3)] Verificar tabela de códigos de pagamento disponibilizada na documentação.
		/// </summary>
        [FileHelpers.FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string TipoPagamento;

		/// <summary>
		/// [/120-122/2/9(03)] Código do Banco do Fornecedor
		/// </summary>
        [FileHelpers.FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
		public string BancoDestino;

		/// <summary>
		/// [/123-127/2/9(05)] Agência do Fornecedor
		/// </summary>
        [FileHelpers.FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
		public string AgenciaDestino;

		/// <summary>
		/// [/128-128/2/?(1)] Fixo em branco.
		/// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		/// <summary>
		/// [/129-140/2/9(12)] Número da Conta / Dígito Verificador
		/// </summary>
        [FileHelpers.FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
		public string ContaDestino;

		/// <summary>
        /// Descrição da transação, somente para operações de débito automático,
        /// com preenchimento igual do campo PMT Bancos Diversos.
		/// [/141-175/2/X(35)] 
		/// </summary>
        [FileHelpers.FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string DescricaoTransacao;

		/// <summary>
		/// [/176-188/2/9(08)+V99] Valor do PMT, 2 casas decimais.
		/// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
		public decimal ValorAbatimento;

		/// <summary>
		/// [/189-228/2/X(40)] 
		/// </summary>
        [FileHelpers.FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string NomeFornecedor;

		/// <summary>
		/// [/229-229/2/9(1)] Fixo em branco.
		/// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		/// <summary>
		/// [/230-231/2/?(2)] Códigos das situações de pagamento
		/// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string SituacaoPagamento;

		/// <summary>
		/// [/232-306/2/X(75)] 
		/// </summary>
        [FileHelpers.FieldFixedLength(75)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string MensagemDeErro;

		/// <summary>
		/// [/307-307/2/9(01)] 0 = Não é preciso pegar o código de barras 1 = Será informado manualmente no campo código de barras 2 = Vindo do AtomDocuments – reservado para uso do próprio BANESTES
		/// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
		public string FormaObtencaoCodigoBarras;

		/// <summary>
		/// [/308-356/2/X(49)]
		/// </summary>
        [FileHelpers.FieldFixedLength(49)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string CodigoDeBarras;

		/// <summary>
		/// [/357-369/2/9(08)+V99] Valor de Juros de Mora
		/// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
		public decimal ValorJurosDeMora;

		/// <summary>
		/// [/370-377/2/9(08)] Data em que o serviço atendeu a solicitação do cliente (DDMMAAAA)
		/// </summary>
        [FileHelpers.FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date,"ddMMyyyy")]
		public DateTime DataDoAgendamento;

		/// <summary>
		/// [/378-381/2/X(04)] Verificar tabela de códigos de moeda disponibilizada na documentação
		/// </summary>
        [FileHelpers.FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string Moeda;

		/// <summary>
		/// [/382-385/2/X(04)] Não utilizado
		/// </summary>
        [FileHelpers.FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string TipoDeCarteira;

		/// <summary>
		/// [/386-388/2/X(03)] Código Convecional atualmente
		/// </summary>
        [FileHelpers.FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
		public string EspecieDoDocumento;

		/// <summary>
		/// [/389-393/2/9(05)] Não utilizado
		/// </summary>
        [FileHelpers.FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
		public int CodigoDeErro;

		/// <summary>
		/// [/394-399/2/9(06)] Número sequencial baseado em 1 para cada linha de registro no arquivo.
		/// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
		public int NumeroSequencialDoRegistro;
		
		/// <summary>
		/// [400/400/2/9(1)] 1
		/// </summary>
		[FileHelpers.FieldFixedLength(1)]
        public string CodigoDoRegistroHeader = "1";

		#endregion
    }
}
