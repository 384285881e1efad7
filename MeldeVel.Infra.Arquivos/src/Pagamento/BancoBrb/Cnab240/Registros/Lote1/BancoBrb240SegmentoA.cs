using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240.Registros.Lote1
{
    /// <summary>
    /// Arquivo do Banco Regional de Brasília - CNAB 240.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBrb240SegmentoA
    {


        /// <summary>
        /// Código do Banco: "070"
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "070";

        /// <summary>
        /// Código do Lote.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Tipo de Registro: "3"
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";



        /// <summary>
        /// Número Sequencial do Registro no Lote.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// Código do Segmento: "A"
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "A";

        /// <summary>
        /// Tipo de movimento.
        /// 
        /// 0 - Inclusão de Registro Detalhe Liberado
        /// 1 – Informação de pagamento via bordero
        /// 2 – Inclusão de documentos para acerto de agencia e conta
        /// 3 – Débito de tarifa
        /// 5 – Alteração de registro liberado
        /// 7 – Autorização de débito
        /// 9 – Exclusão de Registro Detalhe do lote
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// Instrução para movimento.
        /// 
        /// 00 – Inclusão de registro pagamento
        /// 05 – Alteração de registro de pagamento
        /// 09 – Exclusão de registro detalhe liberado
        /// 10 – Inclusão de registro detalhe lote
        /// 30 – Inclusão de documentos para acerto agencia e conta
        /// 31 – informação de pagamento via bordero
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoMovimento;

        /// <summary>
        /// Quando informado, deve ser "700"
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CamaraCentralizadora;

        /// <summary>
        /// Código do Banco favorecido.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;

        /// <summary>
        /// Agência do favorecido (sem DV).
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido;

        /// <summary>
        /// Dígito verificador da Agência do favorecido.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaFavorecidoDigito;

        /// <summary>
        /// Número da conta sem o dígito verificador.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaFavorecido;

        /// <summary>
        /// Dígito verificador da conta do favorecido.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaFavorecidoDigito;

        /// <summary>
        /// Dígito verificador da agência e conta.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaFavorecidoDigitoAgenciaEConta;

        /// <summary>
        /// Nome do favorecido/empresa
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        /// <summary>
        /// Identificação do pagamento atribuído pelo cliente
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Data do pagamento
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Tipo da moeda: "GALTAVEX"
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MoedaTipo = "GALTAVEX";

        /// <summary>
        /// Quantidade da moeda.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        /// <summary>
        /// Valor do pagamento
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Zeros ou brancos
        ///
        /// Numero atribuido pelo banco para identificar o documento
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;

        /// <summary>
        /// Tipo da conta do favorecido.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoContaFavorecido;

        /// <summary>
        /// Zeros ou brancos
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRealDoPagamento;

        /// <summary>
        /// Zeros ou brancos
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealDoPagamento;

        /// <summary>
        /// Brancos
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao2;

        /// <summary>
        /// Código da finalidade DOC COMPE de Acordo com cada tipo de pagamento
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeDoc;

        /// <summary>
        /// Finalidade TED de acordo com o tipo de pagamento
        ///
        /// 00002 - Crédito em conta corrente.
        /// 00003 - Crédito em poupança.
        /// 00004 - Crédito em conta salário.
        /// 00005 - Crédito em conta investimento.
        /// 00007 - Pagamento a fornecedores.
        /// 00008 - SUPREM
        /// 00010 - Cobrança.
        /// 00011 - Tributos do CIEE.
        /// 00018 - Ordem de crédito.
        /// 00100 - Aluguéis.
        /// 00101 - Honorários advocatícios.
        /// 00102 - Obrigações tributárias e Contribuições.
        /// 00103 - Pagamento de pessoal.
        /// 00104 - Pagamento de prestadores de serviços.
        /// 00105 - Duplicatas mercantis.
        /// 00106 - Encargos patronais.
        /// 00120 - Consumidor (furto e falta de energia).
        /// 00121 - Concessionárias (furto e falta de energia).
        /// 00150 - Crédito em conta investimento FI
        /// 00151 - Depósito de poupança para uso de cartão de crédito
        /// 00187 - Alugueis pagos à repartições federais e recolhimento de tributos.
        /// 00194 - Alugueis pagos através de ordens de crédito com rateio.
        /// 10308 - Pagamentos a fornecedores ou recolhimento de tributos.
        /// 10309 - TedShare – Referente ao município de São Paulo - Prefeitura
        /// 99999 - Outros.
        /// 
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeTed;

        /// <summary>
        /// Finalidade Complementar das Tabeladas de acordo com o tipo de pagamento
        ///
        /// 01 - Pagamento de fornecedores
        /// 02 - Pagamento de salários
        /// 03 - Pagamento de impostos
        /// 04 - Crédito em poupança na mesma titularidade
        /// 05 - Crédito em conta no BRB
        /// 06 - Pagamento de contas de consumo Ex: água, telefone, energia
        /// 07 - Fundo de garantia
        /// 08 - Depósito judicial
        /// 09 - Crédito em poupança em titularidade diferente
        /// 10 - Aluguel
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeComplementar;

        /// <summary>
        /// Brancos
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Cliente se indica o pagamento por 0, não emite aviso de crédito ao favorecido.
        /// Se indica pagamento por “carta”, é obrigatório o preenchimento do aviso. O mesmo vale se destinatário/cedente não tem conta corrente no BRB.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;

        /// <summary>
        /// Zeros ou Brancos
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
