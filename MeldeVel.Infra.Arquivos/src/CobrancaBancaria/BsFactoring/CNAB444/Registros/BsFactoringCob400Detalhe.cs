using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring.CNAB444.Registros
{
    /// <summary>
    /// Fixed-width detail record of 400 positions, one per slip. Field order here is the column
    /// order in the file, so moving or resizing any field shifts every later position and breaks
    /// the layout the bank reads.
    /// </summary>
    [FixedLengthRecord]
    public class BsFactoringCob400Detalhe
    {
        /// <summary>
        /// [Tamanho: 1] - Identificador do registro
        /// [Posição 001-001] - Fixo, igual a "1"
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRegistro = "1";

        /// <summary>
        /// [Tamanho: 5] - Número da agência do débito
        /// [Posição 002-006] - Número da agência do débito do titulo
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        /// <summary>
        /// [Tamanho: 1] - Dígito da agência do débito
        /// [Posição 007-007] - Dígito da agência do débito do titulo
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        /// <summary>
        /// [Tamanho: 5] - Razão da conta corrente
        /// [Posição 008-012] - Razão da conta corrente do título
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string RazaoContaCorrente;

        /// <summary>
        /// [Tamanho: 7] - Número da conta corrente
        /// [Posição 013-019] - Número da conta corrente do título
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>
        /// [Tamanho: 1] - Dígito da conta corrente
        /// [Posição 020-020] - Dígito da conta corrente do título
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoContaCorrente;

        /// <summary>
        /// [Tamanho: 17] - Número da cobrança na empresa
        /// [Posição 021-037] - Número da cobrança na empresa
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoEmpresaNoBanco;

        /// <summary>
        /// [Tamanho: 25] - Número do controle do participante
        /// [Posição 038-062] - Número do controle do participante que pode ser utilizado para identificar a operação na empresa.
        /// </summary>
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroControleParticipante;

        /// <summary>
        /// [Tamanho: 3] - Número do Banco
        /// [Posição 063-065] - Preenchimento fixo com o número do bando "233"
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        /// <summary>
        /// [Tamanho: 1] - Campo Multa
        /// [Posição 066-066] - Identificador do campo Percentual de Multa:
        /// 2: Param. BSFactoring
        /// 1: Título
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CampoMulta;

        /// <summary>
        /// [Tamanho: 4] - Percentual para multa
        /// [Posição 067-070] - Este campo só será informado caso no campo Multa seja igual a “1”
        /// </summary>
        [FieldFixedLength(4), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal PercentualMulta;

        /// <summary>
        /// [Tamanho: 12] - Identificação do Título
        /// [Posição 071-082] - Identificação do Título no Cedente
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoTitulo;

        /// <summary>
        /// [Tamanho: 10] - Valor do Desconto/Bonificação
        /// [Posição 083-092] - Valor Opcional de Bonificação;
        /// (Preencher  no campo Operação com  a) 30 CNAB/RETORNO para Bonificação)
        /// </summary>
        [FieldFixedLength(10), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDescontoBonificacao;

        /// <summary>
        /// [Tamanho: 1] - Emite Papeleta de cobrança
        /// [Posição 093-093] - Emitir papeleta de cobrança
        /// 1: S ou Em branco = Sim
        /// 2: N = Não
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string EmitePapeladaCobranca;

        /// <summary>
        /// [Tamanho: 1] - Identificação se emite boleto
        /// [Posição 094-094] - Identificação se emite boleto para pagamento.
        /// 1: Em Branco ou "2" = Sim
        /// 2: "N" = Não
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string IdentidicacaoSeEmiteBoleto;

        /// <summary>
        /// [Tamanho: 10] - Identificação da Operação
        /// [Posição 095-104] - Identificação os dados da operação de segmentação.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoOperacao;

        /// <summary>
        /// [Tamanho: 1] - Indicador de Rateio de Crédito
        /// [Posição 105-105] - Este campo será ignorado pelo BSFactoring
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateioCredito;

        /// <summary>
        /// [Tamanho: 1] - Endereçamento para aviso
        /// [Posição 106-106] - Indicador do endereço a ser utilizado no aviso de movimentação
        /// 1: O sacado recebe o aviso no endereço do sacador avalista, caso seja informado
        /// 2: Ou em branco: O sacado recebe o aviso no mesmo endereço do Boleto
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string EnderecamentoParaAviso;

        /// <summary>
        /// [Tamanho: 2] - Brancos
        /// [Posição 107-108] - Brancos
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        
        /// <summary>
        /// [Tamanho: 2] - Identificação da ocorrência
        /// [Posição 109-110] - Identificar do tipo de ocorrência:
        /// Tabela de Tipos de Ocorrências (ZZ)
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoOcorrencia;

        /// <summary>
        /// [Tamanho: 10] - Número do Documento
        /// [Posição 111-120] - O BSFactoring por padrão utiliza como número de documento o mesmo campo de Identificação do Título, porem se existir o Número do Documento é o mesmo que deve ser utilizado.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// [Tamanho: 6] - Data de Vencimento do Título
        /// [Posição 121-126] - Data de vencimento do título (DDMMAA)
        /// Obs: Em caso de títulos PRORROGADO o vencimento será informado nesse campo e a data real de vencimento no campo Operação da mesma inclusão.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// [Tamanho: 13] - Valor do Título
        /// [Posição 127-139] - Valor do título (11 inteiros e 2 decimais)
        /// </summary>
        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTitulo;

        /// <summary>
        /// [Tamanho: 3] - Número do banco Encarregado da Cobrança
        /// [Posição 140-142] - Se o tipo de modalidade for igual a "02" (Caucionada) o número do banco do Tipo Varejo.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoEncarregado;

        /// <summary>
        /// [Tamanho: 5] - Agência Depositária
        /// [Posição 143-147] - Agência Depositária
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDepositaria;

        /// <summary>
        /// [Tamanho: 2] - Espécie do Título
        /// [Posição 148-149] - Espécie do Título
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        /// <summary>
        /// [Tamanho: 1] - Identificação
        /// [Posição 150-150] - Preencher com "A" (Ver Tabela de Espécie de Títulos)
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Identificacao;

        /// <summary>
        /// [Tamanho: 6] - Data da Emissão do Título
        /// [Posição 151-156] - Data da emissão do título (DDMMAA)
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        /// <summary>
        /// [Tamanho: 2] - Primeira Instrução
        /// [Posição 157-158] - A cobrança do BSFactoring adota o conceito de que se forem enviadas mais de 1 instrução de cobrança ela fica sem efeito.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string PrimeiraInstrucao;

        /// <summary>
        /// [Tamanho: 2] - Segunda Instrução
        /// [Posição 159-160] - Segunda Instrução
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string SegundaInstrucao;

        /// <summary>
        /// [Tamanho: 13] - Valor de Cobrança do dia de atraso
        /// [Posição 161-173] - O BSFactoring por padrão usa esse campo com valor “0” mas se o cedente desejar ele pode sobrescrever esse valor, ignorando o padrão definido no cadastro.
        /// </summary>
        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDiaAtraso;

        /// <summary>
        /// [Tamanho: 6] - Data Limite para Concessão de Desconto
        /// [Posição 174-179] - Data Limite para Concessão de Desconto (DDMMAA)
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto;

        /// <summary>
        /// [Tamanho: 13] - Valor do Desconto do Título
        /// [Posição 180-192] - Valor do desconto do título
        /// </summary>
        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        /// <summary>
        /// [Tamanho: 13] - Valor do IOF
        /// [Posição 193-205] - Valor do IOF quando operação Seguradora
        /// </summary>
        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        /// <summary>
        /// [Tamanho: 13] - Valor do Abatimento
        /// [Posição 206-218] - Valor do Abatimento (Valor de abatimento a ser concedido)
        /// </summary>
        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        /// <summary>
        /// [Tamanho: 2] - Tipo Inscrição do Sacado
        /// [Posição 219-220] - Tipo Inscrição do Sacado
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoIncricaoSacado;

        /// <summary>
        /// [Tamanho: 14] - CPF/CNPJ do Sacado
        /// [Posição 221-234] - CPF/CNPJ do Sacado (completar com zeros até ficar 14 posições)
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;

        /// <summary>
        /// [Tamanho: 40] - Nome do Sacado
        /// [Posição 235-274] - Nome completo do sacado
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacado;

        /// <summary>
        /// [Tamanho: 40] - Endereço Completo
        /// [Posição 275-314] - Endereço Completo do Sacado
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoCompleto;

        /// <summary>
        /// [Tamanho: 12] - Primeira Mensagem
        /// [Posição 315-326] - Para a carta cobrança esse campo não é utilizado.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        /// <summary>
        /// [Tamanho: 5] - CEP
        /// [Posição 327-331] - CEP (As posições 327 a 331 são as primeiras 5 posições do CEP)
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// [Tamanho: 3] - Sufixo do CEP
        /// [Posição 332-334] - Sufixo do CEP (3 últimas posições do CEP)
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string SufixoCep;

        /// <summary>
        /// [Tamanho: 60] - Sacador/Avalista ou 2ª Mensagem
        /// [Posição 335-394] - Sacador/Avalista: Se essa informação for preenchida a Carta de Cobrança será enviada ao mesmo e não ao Sacado.
        /// </summary>
        [FieldFixedLength(60), FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalista;

        /// <summary>
        /// [Tamanho: 6] - Sequencial do Registro
        /// [Posição 395-400] - Número sequencial
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }

    /// <summary>
    /// Extends the 400-position detail with a 44-position invoice key at 401-444, giving
    /// 444-position lines. The base fields come first because FileHelpers writes inherited fields
    /// before the derived ones.
    /// </summary>
    [FixedLengthRecord]
    public class BsFactoringCob400Detalhe1444 : BsFactoringCob400Detalhe
    {
        /// <summary>
        /// [Tamanho: 44] - Chave da NF
        /// [Posição 401-444] - Chave da NF composta de (UUUUUUUUUUCCCCCCCCCDDDDDDDD)
        /// (U)    UF do Emitente                                  10
        /// (C)    CNPJ do Emitente                                9 (completar com zeros à esquerda)
        /// (D)    Data da Emissão da NF AAAAMMDD                  8
        /// (N)    Número da Dupla Mercantil que originou o Título, sem DV: SEQUENCIAL NUNCA ZERO
        /// (Q)    Quantidade de Parcelas.                         2 (completar com zeros à esquerda)
        /// (1)    Último dígito do Campo Identificação do Título? 1
        /// (Q1)   Quantidade de Parcelas a gerar.                 2 (completar com zeros à esquerda)
        /// (V)    Valor do Documento Matriz                       10
        /// (X)    16 espaços em branco 
        /// </summary>
        [FieldFixedLength(44), FieldAlign(AlignMode.Left, ' ')]
        public string ChaveNf;
    }
}
