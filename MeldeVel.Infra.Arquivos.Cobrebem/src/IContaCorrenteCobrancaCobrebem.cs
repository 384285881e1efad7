namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
    using MeldeVel.Infra.Arquivos.CobrancaBancaria;
    using IMemoryStream = System.IO.MemoryStream;
    using System;
    using Enums = CobrancaBancaria.Enums;

    /// <summary>
    /// Settings for one bank-billing account that issues slips through the CobreBemX component. It
    /// extends IContaCorrenteCobranca, so implementers must also satisfy that base contract.
    /// ContaCorrenteCobrancaCobrebem implements it with the behaviour common to all banks, and each
    /// payee account derives from that class to override what differs.
    /// </summary>
    public interface IContaCorrenteCobrancaCobrebem : IContaCorrenteCobranca
    {
        /// <summary>
        /// Reference to the component's licence file, kept as text so each account can point at its
        /// own licence. The contract sets no format and no empty-value rule, so implementers decide
        /// how a null or blank value is treated.
        /// </summary>
        String ArquivoDeLicenca { get; set; }
        /// <summary>
        /// Exposes the properties of the licence named by ArquivoDeLicenca. Keep the two members
        /// consistent so callers read the licence this account is configured with.
        /// </summary>
        IPropriedadeDaLicenca ObterPropriedadeDaLicenca();

        /// <summary>
        /// 050
        /// </summary>
        String LayoutDeRetorno { get; set; }

        /// <summary>
        /// Imagem do boleto.  Parte de trás
        /// </summary>
        IMemoryStream LayoutVersoBoleto { get; set; }

        /// <summary>
        /// Imagem do boleto.  Frente
        /// </summary>
        IMemoryStream LayoutFrenteBoleto { get; set; }

        /// <summary>
        /// Se será gerado o demonstrativo no boleto (S, N)
        /// </summary>
        String Demonstrativo { get; set; }

        /// <summary>
        /// Free-form configuration value whose meaning is left to each implementing account. The
        /// contract fixes no format or range, so code that reads it must not assume one across
        /// banks.
        /// </summary>
        String OutroDadoConfiguracao1 { get; set; }

        /// <summary>
        /// Código da Agência
        /// </summary>
        String CodigoAgencia { get; set; }

        /// <summary>
        /// Second free-form configuration value with the same rule as OutroDadoConfiguracao1. It
        /// has no fixed meaning here, so each bank's class decides whether it is used.
        /// </summary>
        String OutroDadoConfiguracao2 { get; set; }

        /// <summary>
        /// No arquivo de retorno do banco, alguns registros possuem códigos para indicar o que o banco fez com o boleto.
        /// Por exemplo a baixa. Existem vários tipos de baixas e cada banco tem seu próprio código.  Segue alguns
        /// códigos de baixa: BAIXA SIMPLES, BAIXA EM CARTEIRA (FATURADO P/ TERCEIROS), BAIXA POR LIQUIDAÇÃO (BAIXAR COMO MANUAL),
        /// NEGATIVADO C/ DEVOLUÇÃO (DEVOLUÇÃO AUTOMÁTICA), NEGATIVADO S/ DEVOLUÇÃO (DEVOLUÇÃO MANUAL), ABATIMENTO CANCELADO,
        /// COBRANÇA CANCELADA, PROTESTADO C/ DEVOLUÇÃO (DEVOLUÇÃO AUTOMÁTICA), PROTESTADO S/ DEVOLUÇÃO (DEVOLUÇÃO MANUAL),
        /// DESCONTO CANCELADO, REMESSA CANCELADA, PEDIDO CANCELADO (PEDIDO DE BAIXA).
        ///  
        /// Algumas operações deste tipo que são executada nos arquivos de retorno são removidas por padrão. 
        /// LINHAS NO ARQUIVO: 28, 08, 24, 18, 31, 15, 19, 25, 21, 14.
        /// Se o usuário quiser que algum destes códigos permaneça no arquivo ele deve preencher 
        /// no campo CodigoDeBaixaNoRetorno correspondente com valor "S"
        /// Exemplo: CBAIXASIMPLESNORETORNO = Enums.CodigoDeBaixaNoRetornoEnum.S
        /// </summary>
        Enums.CodigoDeBaixaNoRetornoEnum CodigoDeBaixaNoRetorno { get; set; }

        /// <summary>
        /// Para Meldevel em junho de 2018 não estava cobrando multa.
        /// Para ligar esta opção método FormatarValorPercentualOuDias() deverá primeiro ser analisado.
        /// </summary>
        bool NaoCobrarMulta { get; set; }

        /// <summary>
        /// Independent of BancoEmiteBoleto, which decides who produces the slip. This flag only
        /// says whether the bank sends it by email, and the contract does not tie the two values
        /// together.
        /// </summary>
        bool BancoEnviaBoletoPorEmail { get; set; }

        /// <summary>
        /// Reservado no caso de mensagem de multa.
        /// </summary>
        bool MensagemDeMulta { get; set; }

        /// <summary>
        /// Reservado no caso de mensagem de protesto
        /// </summary>
        bool MensagemDeProtesto { get; set; }

        /// <summary>
        /// Quantidade de dias para Protestar o Título
        /// </summary>
        int ProtestarEmDias { get; set; }

        /// <summary>
        /// Indica qual é o simbolo da moeda.  Observações: Geralmente é R$.
        /// </summary>
        string SimboloDaMoeda { get; set; }

        /// <summary>
        /// Reservado no caso de código de juros de mora
        /// </summary>
        bool CodigoDoJurosDeMora { get; set; }

        /// <summary>
        /// Reservado no caso de código da multa
        /// </summary>
        bool CodigoDaMulta { get; set; }

        /// <summary>
        /// Montagem do campo Espécie do Arquivo de remessa.
        /// R = Recibo
        /// DM = Duplicata Mercantil Indicação Pelo algento correta "DMI"
        /// ND = Nota de Debito
        /// NP = Nota Promissoria
        /// NS = Nota de Seguro
        /// OU = Outros
        /// RC = Recibo
        /// CH = Cheque
        /// DS = Duplicata de Serviço
        /// DD = Documento de Dívida / Caução
        /// AP = Apólice de Seguro
        /// </summary>
        string EspecieDeDocumento { get; set; }

        /// <summary>
        /// De acordo com o banco, é possível colocar multa acima do dia do vencimento.
        /// Neste caso o valor ou percentual será aplicado acima da data de vencimento
        /// do boleto.
        /// </summary>
        int AplicarMultaAposDiaDoVencimento { get; set; }

        /// <summary>
        /// Para alguns banco o valor ou percentual sempre será aplicado na baixa do título no banco
        /// Para serasa.   
        /// Se for devolução e age em conformidade com OcorrenciaBaixaEnum.BaixaDevolução. 
        /// Default é 120.
        /// </summary>
        int DiasParaBaixaOuDevolucao { get; set; }

        /// <summary>
        /// Em ambos os casos, tanto percentual quanto valor, o mesmo será aplicado em:
        /// percentual e dias.
        /// V = Valor.
        /// M = Percentual de multa.
        /// N= Isento.
        /// R = Percentual Fixo com Rebate aos Sábados, Domingos e Feriados.
        /// </summary>
        bool MultaEmPercentual { get; set; }

        /// <summary>
        /// Em ambos os casos, tanto percentual quanto valor, o mesmo será aplicado em:
        /// percentual e dias.
        /// V = Valor.
        /// M = Percentual de multa.
        /// N= Isento.
        /// R = Percentual Fixo com Rebate aos Sábados, Domindos e Feriados.
        /// </summary>
        decimal Multa { get; set; }

        /// <summary>
        /// Em ambos os casos, tanto percentual quanto valor, o mesmo será aplicado em:
        /// percentual e dias.
        /// V = Valor.
        /// D = Aplica percentual por dias.
        /// </summary>
        decimal Juros { get; set; }

        /// <summary>
        /// Em ambos os casos, tanto percentual quanto valor, o mesmo será aplicado em:
        /// percentual e dias.
        /// V = Valor.
        /// D = Aplica percentual por dias.
        /// </summary>
        int AplicarJurosAposDiaDoVencimento { get; set; }

        /// <summary>
        /// Determina se o boleto será emitido pelo banco ou se o próprio sistema ERP da empresa será o responsável 
        /// em gerar o boleto (DANFe)
        /// </summary>
        bool BancoEmiteBoleto { get; set; }

        /// <summary>
        /// O sacador/avalista é utilizado quando o cedente dos boletos que são gerados é diferente do arquivo de remessa que será 
        /// enviado para o banco.  Normalmente as empresas utilizam este campo quando criam uma holding pelo quel toda a carteira 
        /// passa a ser cobrança por esta empresa criada.  Pelo fato de ter sido criada uma holding os boletos serão gerados no nome
        /// da empresa (cedente do boleto).  O sacador/avalista retornará uma casa decimal. IMPORTANTE ENVIAR O PONTO. Formato 9(02).9.
        /// Exemplo: Cedente: 122.0000542-0, Sacador: 99.9. Resultado no arquivo: 12200005420|99.9
        /// </summary>
        string SacadorAvalista { get; set; }

        /// <summary>
        /// Ao gerar o boleto, caso o valor a receber não esteja em reais e sim em moeda extrangeira (euro por exemplo), 
        /// o componente irá gerar o campo E, para que a remessa possa ocorrer.
        /// Esta informação irá depender do banco. Está implementado para Meldevel.
        /// false: Gera exceção
        /// true: Continua o processamento sem gerar erros. Isto será utilizado nos bancos que suportam. (MeldeVel)
        /// </summary>
        bool PermtirGerarBoletoEmMoedaEstrangeira { get; set; }

        /// <summary>
        /// Caso True gera a nova mensagem customizada (itaú)
        /// </summary>
        bool GerarRemessaMensagemCustomizadaItauNfse { get; set; }

        /// <summary>
        /// Caso True gera as mensagens 7, importante para itaú ticket para uso futuro da dasFe (itaú)
        /// </summary>
        bool GerarMensagem7FrenteBoleto { get; set; }

        /// <summary>
        /// True para sinalizar que a informação para o campo "Agencia cedente" do arquivo deverá ser diferente da informada
        /// para criar do cedente. É importante este campo para poder buscar o retorno no arquivo pelo campo correspondente a
        /// Aggencia e conta do cedente inicial.  Será emitido o erro: IVACEDNNI 
        /// </summary>
        bool CedenteArquivoDiferenteBoleto { get; set; }

        /// <summary>
        /// Número da Agência do cedente utilizado na remessa. Se o campo CedenteArquivoDiferenteBoleto estiver true, o 
        /// informado neste campo será utilizado na geração da remessa.
        /// </summary>
        string AgenciaCedenteRemessa { get; set; }

        /// <summary>
        /// Utilizado no Inter.
        /// Conta que será enviada para a remessa. Se o campo CedenteArquivoDiferenteBoleto estiver true, o 
        /// informado neste campo será utilizado na geração da remessa.
        /// </summary>
        string ContaCedenteRemessa { get; set; }

        /// <summary>
        /// Caso seja null ou em branco utilizará o Layout de Remessa.necinstrucao1
        /// </summary>
        string CodigoDeInstrucao1 { get; set; }

        /// <summary>
        /// Second instruction code sent alongside CodigoDeInstrucao1. The fallback to the
        /// remittance layout for a null or blank value is documented only for CodigoDeInstrucao1.
        /// Any default for this field is up to the implementing account.
        /// </summary>
        string CodigoDeInstrucao2 { get; set; }

        /// <summary>
        /// Pessoa Cedente (1), Sacador avalista (2) ou Isento (0)
        /// Tipo de Cnpj do Sacador/Avalista do Título
        /// 0 = Isento / Não informado
        /// 1 = CPF
        /// 2 = CNPJ
        /// </summary>
        int SacadorAvalistaTipoCnpjCpf { get; set; }

        /// <summary>
        /// Sacador Avalista. Inicialmente implementado para MeldeVel. Nos demais bancos ainda não foi avaliado nada.
        /// Campo opcional. Caso não seja preenchido o valor ser com zeros.
        /// </summary>
        String SacadorAvalistaCnpjCpf { get; set; }

        /// <summary>
        /// Se o banco gera o Nosso número dos Boletos. Ex: MeldeVel
        /// </summary>
        bool BancoGeraNossoNumero { get; set; }

        /// <summary>
        /// Por padrão deve ser True para que fique gravado na tabela de saldo, a entrada pertence 
        /// a conta usada no retorno e não a conta usada não do cedente
        /// </summary>
        bool ContabilizarPelaContaBancariaDoRetorno { get; set; }

        /// <summary>
        /// Indica se o boleto será Identificado por:
        /// Normal: (S)
        /// Reponsável Emissão Boleto: Banco (B)
        /// Responsável Emissão Boleto: E(Empresa)
        /// Registrado (R)
        /// </summary>
        MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums.BoletoIdentificadoPorEnum BoletoIdentificadoPorEnum { get; set; }

        /// <summary>
        /// Quando o dia inserido for maior que o dia da geração do boleto, o banco irá inserir apenas +30 dias e ai
        /// gera algumas confusões por conta disso. Exemplo: Gero o boleto no dia 22/06, no banco vai pra 22/07 ao invés de 25/06.
        /// </summary>
        int DiaLimitePagamento { get; set; }

        /// <summary>
        /// No campo Prazo, deve ser informado os dias úteis para protestar o título.
        /// </summary>
        bool ProtestarEmDiasUteis { get; set; }
    }
}
