using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15
{
    /// <summary>
    /// Header record of 250 characters: the named fields take 73 and UsoRalnodex the last 177.
    /// AllowVariableLength lets FileHelpers accept lines shorter or longer than that, so a padded
    /// or trimmed header still parses.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class Registro0HeaderDoArquivoV15
    {
        /// <summary>
        /// FileHelpers maps columns by the order fields are declared, not by name. Inserting,
        /// removing or reordering any field here shifts every later column.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro;//01.Tipo de Registro NUM.................................. Default = 0 (zero)

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDaFilial;//02.Número da Filial NUM.................................. vide Anexo I.N

        /// <summary>
        /// These three dates are parsed with the exact pattern yyyyMMdd, so a blank or malformed
        /// date makes the header fail to parse rather than come back empty.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")] public DateTime DataDoProcessamento;//03.Data do Processamento DATE(AAAAMMDD)..................... Informar a Data do Movimento Financeiro considerado para o envio do Arquivo de Unidade de Recebível.

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")] public DateTime PeriodoInicial;//04.Período Inicial DATE(AAAAMMDD)..................... Informar a Data Inicial da Venda.

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")] public DateTime PeriodoFinal;//05.Período Final DATE(AAAAMMDD)..................... Informar a Data Final da Venda.

        [FieldFixedLength(7)] [FieldAlign(AlignMode.Right, '0')] public string SequenciaDoArquivo;//06.Sequência do Arquivo NUM..................................

        [FieldFixedLength(5)] [FieldAlign(AlignMode.Left, ' ')] public string NomeDaOperadora;//07.Nome da Operadora CHAR.................................. "RALNODEX"

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string OpcaoDeExtrato;//08.Opção de Extrato NUM.................................. vide Anexo I.A

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Transmissao;//09.Opção de Transmissão CHAR................................ S=Sim,N=Não

        [FieldFixedLength(20)] [FieldAlign(AlignMode.Left, ' ')] public string CaixaPostal;//10.matrizPagamento.Caixa Postal CHAR.................................

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Left, ' ')] public string VersaoDoLayout;//11.Versão do Layout CHAR.................................. "1.0"

        /// <summary>
        /// FieldOptional lets a header that ends right after VersaoDoLayout still be read, leaving
        /// UsoRalnodex unset.
        /// </summary>
        [FieldFixedLength(177),FieldAlign(AlignMode.Left,' '),FieldOptional] public string UsoRalnodex;
    }

    /// <summary>
    /// Receivable-unit (UR) schedule record. The fields add up to 400 characters: 399 of data
    /// followed by a one-character record type in the last column. AllowLessChars accepts shorter
    /// lines but not longer ones.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Registro1DetalheUrAgendaV15
    {
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left,' ')] public string EstabelecimentoSubmissor;

        [FieldFixedLength(14)] [FieldAlign(AlignMode.Left, ' ')] public string CpfCnpjTitular;

        [FieldFixedLength(14)] [FieldAlign(AlignMode.Left, ' ')] public string CpfCnpjTitularMovimento;

        [FieldFixedLength(14)] [FieldAlign(AlignMode.Left, ' ')] public string CpfCnpjRecebedor;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Left, ' ')] public string Bandeira;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Left, ' ')] public string TipoDeLiquidacao;

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string MatrizDePagamento;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public  string StatusDePagamento;

        /// <summary>
        /// Each value is preceded by its own one-character sign field. The decimal that follows
        /// carries no sign, so a consumer must read the sign and the value together to get the real
        /// amount.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string SinalDoValorBruto;//Indica o sinal positivo ou negativo do Valor Bruto.

        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorBruto;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public  string SinalDaTaxaAdministrativa;//Indica o sinal positivo ou negativo do valor da Taxa Administrativa.

        /// <summary>
        /// By the layout's own example, 000000000012 means R$ 12,00, with no thousands or decimal
        /// separator. Any scaling to reais depends entirely on Convert2Decimal.
        /// </summary>
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorDaTaxaAdministrativa;//Valor da Taxa Administrativa tarifada por venda. Nota: Os valores devem ser informados sem separadores de milhar ou decimais. Exemplo: 000000000012 (correspondente a R$ 12,00)

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public  string SinalDoValorLiquido;//Indica o sinal positivo ou negativo do Valor Líquido.

        /// <summary>
        /// Zero is a legitimate value here. It appears when adjustments or chargeback recoveries
        /// have cancelled out the amount due for the sale.
        /// </summary>
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorLiquido;//Valor Líquido devido por venda, pode ser zerado caso todos os ajustes e rescisões envolvendo a venda tenham gerado em Unidades de Recebível negativas tão grandes que o NR devido por essa venda tenha se anulado. Nota: Os valores devem ser informados sem separadores de milhar e decimais, utilizando o valor 0, caso o lançamento refira-se a recuperação de valores de chargeback. Exemplo: 000000000012 (correspondente a R$ 12,00).

        [FieldFixedLength(4)] [FieldAlign(AlignMode.Left, ' ')] public  string Banco;//Código do banco de compensação onde são feitos os crédito dos valores devidos pela Ralnodex ao Estabelecimento.

        [FieldFixedLength(5)] [FieldAlign(AlignMode.Left, ' ')] public  string Agencia;

        [FieldFixedLength(20)] [FieldAlign(AlignMode.Left, ' ')] public string Conta;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public  string DigitoDaConta;

        /// <summary>
        /// Kept as text, so leading zeros survive. Its value should match the number of analytic
        /// (type 2) entries for the same ChaveUR.
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string QuantidadeLancamentosUR;//Número de lançamentos contido na Unidade de Recebível (UR). Variando de 1 a n. Nota: preencher totalizando a quantidade de lançamentos espelhada no registro de detalhe (Analítico).

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public  string TipoLancamento;//Representa o tipo de lançamento que deu origem a UR. vide Anexo I.G

        /// <summary>
        /// The 100-character key links this schedule entry to the analytic entries that carry the
        /// same ChaveUR.
        /// </summary>
        [FieldFixedLength(100),FieldAlign(AlignMode.Right,'0')] public string ChaveUR;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string TipoLancamentoOriginal;//Preencher conforme Movimentação em Extrato. vide Anexo I.G

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right,'0')] public string TipoAntecipacao;

        [FieldFixedLength(9)] [FieldAlign(AlignMode.Right,'0')] public string NumeroAntecipacao;

        /// <summary>
        /// Unlike the other amounts, this four-digit field has no Convert2Decimal, so the default
        /// FileHelpers decimal conversion applies to it.
        /// </summary>
        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public decimal TaxaAntecipacao;

        /// <summary>
        /// The dates in this record are kept as raw eight-character strings rather than DateTime.
        /// Blank or zero-filled dates therefore load without a parse error and must be interpreted
        /// by the caller.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')] public string DataPagamento;

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string DataEnvioBanco;

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string DataVencimentoOriginal;

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Right, '0')] public string NumeroEstabelecimentoPagamento;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoLancamentoPendente;//Indicates whether the linked sale has not been settled due to chargeback#. (A Venda vinculada nao foi liquidada por motivo de Chargeback#)

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoReenvioPagamento;//Indicates whether the payment is being re-sent to the holder bank. (O pagamento está sendo reenviado para o banco do titular)

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoOperacaoGravame;//Indicates whether the operation is part of a gravame contract

        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string CpfCnpjNegociador;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoSaldoEmAberto;//Could be used when a chargeback has been applied but is still in process of settlement (Pode ser usado quando um chargeback tenha sido aplicado, mas ainda estiver no processo de liquidacao)

        [FieldFixedLength(81),FieldAlign(AlignMode.Right,'0')] public string UsoRalnodex;

        /// <summary>
        /// The record type is the last column here, not the first as in the header and the analytic
        /// record. The "D" initializer only applies when an instance is built in code; a line that
        /// is read takes its value from position 400.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right,'0')] public string TipoDeRegistro = "D";
    }

    /// <summary>
    /// Analytic record, one line per sale or installment movement. It is 762 characters wide: 708
    /// of data plus 54 of UsoRalnodex, with the record type in the first column. AllowLessChars
    /// accepts shorter lines.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Registro2DetalheUrAnaliticaV15
    {
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistros;//Tipo de Registro Default= 2 (Analítico)

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Right, '0')] public string EstabelecimentoSubmissor;//Estabelecimento Submissor da transação. (Este campo tem o objetivo de identificar a qual CNPJ pertencia a movimentação se o Estabelecimento Comercial, no momento da venda, era uma filial de um determinado CNPJ. Se não houver filiais o valor deste campo será o mesmo do CNPJ passado no campo "Número do Estabelecimento").

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string BandeiraLiquidacao;//Bandeira por onde aconteceu a liquidação. (Este campo traz a bandeira pela qual o pagamento foi liquidado)

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string TipoLiquidacao;//Antecipação Total ou Liquidação Normal. In case of antecipated, it refers to the the type of antecipation. Otherwise, return 0 (zero). TOTAL=Antecipação Total NORMAL=Liquidação Normal ACTIVATED = Vendas Ativadas DISCARDED = Vendas desconsideradas

        /// <summary>
        /// Parsed as int, so the leading zeros in a value such as 01 are lost. The layout says the
        /// installment holds zeros for advanced sales, even though it also calls for values greater
        /// than zero.
        /// </summary>
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public int Parcela;//número de parcela desta venda do arquivo original. Se a venda for a vista, será preenchido com 01. O número de parcela traz a informação da parcela liquidada, caso tenha sido feito antecipação o campo será preenchido com zeros. O campo número de parcela deverá ser preenchido obrigatoriamente com valores maiores que zero.

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string PlanoVenda;//planoVenda.Plano de venda da Movimentação. (1 - Parcelado Emissor ou 2-Parcelado Lojista)

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string CodigoAutorizacao;//Código de autorização da venda (that is comparable to a NSU)

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string TipoLancamento;//movementType.Tipo de Lançamento - vide Anexo I.G 01=Credito 02=Debito 03=Ajuste 04=Cancelamento 05=Rejeicao Movimencao 07=Suspensão

        /// <summary>
        /// Same key as Registro1DetalheUrAgendaV15.ChaveUR. Grouping analytic lines by this value
        /// is what ties them back to their receivable unit.
        /// </summary>
        [FieldFixedLength(100), FieldAlign(AlignMode.Right, '0')] public string ChaveUR;//documentReference1.Chave da UR compostas por Estabelecimento + Bandeiras + Data de Movimento Financeiro + Data de Pagamento + Número de Parcela convertidos em numérico através da função ASCII().

        [FieldFixedLength(22)] [FieldAlign(AlignMode.Right, '0')] public string CodigoTransacaoRecebidaContrato;//documentReference1.O Número da Movimentação representa o número do documento que abriu a movimentação. Por exemplo: Venda, Cancelamento, Chargeback, Ajustes diversos, etc.

        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public string CodigoAjuste;//Lançamento Economic Subject Matter otherAdminFundsUsage(Código de ajuste) Caso o tipo de lançamento for 03 (ajuste), esse campo pode vir preenchido com o código de ajuste alfanumérico correspondente ao lançamento de crédito ou débito.

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string FormaPagamento;//Forma de Pagamento. AVISTA = à vista PARC_EMISSOR = Parcelado Emissor PARC_LOJISTA = Parcelado Lojista

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoRalnodexPromo;//Indicativo de Tarifa Promocional do Serviço RalnodexPromo. (Indica se a taxa da transação refere-se a Taxa Promocional do Serviço RalnodexPromo)

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoDcc;//Indicativo de Serviço de Conversão de Moeda (DCC). (Indica se a transação foi efetivada em moeda diferente do Real (R$))

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoComissaoMinima;//Indicativo de Comissão Mínima (Identifica se a UR processada veio da regra de Comissão Mínima)

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoRecebaRapido;//Indicativo Receba Rápido. (Indica se a venda Recebe Rapido)

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoTaxaZero;//Identifica se transação possui ZERO de taxa MDR. (Indicador que define se a taxa da transação foi zerada)

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoTransacaoRejeitada;//Indica se a transação foi rejeitada no processo de recepção. (Se a transação foi rejeitada no processo de recepção) Mais info nos Anexo I-E,I-F,I-I (campo no lugar da fantasma 92) Serão plotadas no AR08N as UR designadas a operação semelhante ao CPIndicativoFantasma (Alelo) e UR referente as transações em Dolar

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoVendaTardia;//Indica se a venda é Tardia. (Se a transação Foi efetivada fora das regras determinadas pela Ralnodex)

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string CartaoBin;//documentReference2.Bin do cartão utilizado na venda (6 primeiros dígitos do cartão)

        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDoCartao;//documentReference2.Número do cartão. Alfanumérico

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string NsuDoc;//documentReference2.Número Programa de Fidelidade4 para efeito de apuração de todos os programas de fidelidade.

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Right, '0')] public string NumeroNotaFiscal;//Número da Nota Fiscal.

        [FieldFixedLength(20)] [FieldAlign(AlignMode.Right, '0')] public string Tid;//documentReference2.Transaction Identifier

        [FieldFixedLength(20)] [FieldAlign(AlignMode.Right, '0')] public string CodigoPedidoReferencia;//Código pedido/referência. Referência do pedido, informado por E-Commerce.

        /// <summary>
        /// The three rates are five digits each and go through Convert2Decimal, the same as the
        /// monetary amounts. The decimal places they carry are decided by that converter, not by
        /// this layout.
        /// </summary>
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal TaxaMdr;//Porcentual de tarifa cobrado por transação. MDR da venda. (valores comerciais arredondados)

        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal TaxaRecebaRapido;//Percentual taxação para receber rápido.

        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal TaxaVenda;//Porcentual de tarifa cobrado por transação. MDR da venda.

        /// <summary>
        /// From here on, sixteen sign and value pairs follow, each taking 1 + 13 = 14 characters.
        /// As in the schedule record, the decimal is unsigned and must be combined with the sign
        /// field before it.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string SinalValorTotalVendaOuParcela;//Identificação do sinal do Valor Total da Venda/Parcela

        /// <summary>
        /// This is the only amount without a FieldAlign attribute. Its padding when written
        /// therefore follows the FileHelpers defaults instead of zero-filling on the right like its
        /// neighbours.
        /// </summary>
        [FieldFixedLength(13)] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorTotalVenda;//Informar o valor de venda(original) em centavos (R$). value gross value.Valor (centavos) sem ponto ou vírgula. Valor será contemplado em REAIS. No caso de venda/pagamento em moedas internacionais o Valor Total da Venda trará o valor equivalente em Reais.

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string SinalValorBrutoVendaOuParcela;//Identificação do sinal do Valor Bruto da Venda/Parcela

        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorBrutoVendaOuParcela;//Informar o valor da venda, antecipado ou não, em centavos (R$). Valor será contemplado em REAIS. No caso de venda/pagamento em moedas internacionais o Valor Bruto da Venda / Parcela trará o valor equivalente em Reais.

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string SinalValorLiquidoVendaOuParcela;//Identificação do sinal do Valor Liquido da Venda/Parcela

        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorLiquidoVendaOuParcela;//Informar o valor líquido creditado para a venda, antecipado ou não, em centavos. Valor será contemplado em REAIS. No caso de venda/pagamento em moedas internacionais o Valor Líquido da Venda/Parcela trará o valor equivalente em Reais.

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string SinalValorComissao;//Identificação do sinal do Valor da Comissão do Parceiro

        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorComissao;//Valor da Comissão do Parceiro no formato %

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string SinalValorComissaoMinima;//Identificação do sinal do Valor da Comissão Mínima

        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorComissaoMinima;//Valor Comissao Mínima

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string SinalValorEntrada;//identifica o sinal do Valor da Entrada

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorEntrada;//Valor da entrada no parcelamento Emissor

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string SinalValorTarifaMDR;//Identificação do sinal do Valor Tarifa MDR

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorTarifaMDR;//Valor Tarifa MDR

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string SinalValorRecebaRapido;//Identificação do sinal do Valor Tarifa Receba Rápido

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorRecebaRapido;//Valor Tarifa Receba Rápido

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string SinalValorSaque;//Identificação do sinal Valor Saque

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorSaque;//Valor Saque

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string SinalValorTarifaEmbarque;//Identificação do sinal Valor da Tarifa Embarque

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorTarifaEmbarque;//Valor da Tarifa Embarque para taxas do TaxaTur

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string SinalValorPendente;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorPendente;//Valor pendente de recebimento devido a uma transação ser considerada tardia. (operação Stand-by)

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string SinalValorTotalDivida;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorTotalDivida;//Valor total pendente devido a uma transação ser considerada tardia.

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string SinalValorCobrado;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorCobrado;//Valor Cobrado (utilizado na geração de UR´s de venda)

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string SinalValorTarifaAdministrativa;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorTarifaAdministrativa;//Valor Tarifa Administrativa

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string SinalValorRalnodexPromo;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorRalnodexPromo;//Valor Tarifa Promocional do Serviço RalnodexPromo.

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string SinalValorDcc;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(Convert2Decimal))] public decimal ValorDcc;//Valor Serviço Conversão de Moeda (DCC)

        /// <summary>
        /// Time is kept as a six-character string, so it is not checked or parsed here.
        /// </summary>
        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string HoraTransacao;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string GrupoCartoes;//Grupo de cartões

        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string CpfCnpjRecebedor;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string BandeiraAutorizacao;//bandeira do cartão (conforme informado no campo “Nome da Bandeira” do Anexo I.V)

        /// <summary>
        /// The three fifteen-character codes are kept as text to preserve leading zeros. Per the
        /// layout, CodigoOriginalVenda is all zeros for a sale and points back to the sale for a
        /// cancellation.
        /// </summary>
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] public string CodigoUnicoVenda;//documentReference1.Código Único da Venda – é o Código Único de uma movimentação que não deu origem a outra movimentação, Código Original da Venda – para vendas, esse campo será preenchido com zeros e para cancelamentos vai trazer o Código Único da Venda do cancelamento. Código Único do Ajuste – para histórico de movimentações de ajustes, sejam originais ou de manutenção.

        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] public string CodigoOriginalVenda;//Código original da venda.

        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] public string CodigoUnicoAjuste;//Código do Ajuste.

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string MeioCaptura;//Meio de captura utilizado na venda.

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string NumeroTerminal;//Número do Terminal - Lógico ( Número atribuído a um determinado Terminal ).

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string TipoLancamentoOriginal;//Preencher conforme Movimentação em Extrato (mesmos códigos do anexo I-G do código de ajustes constante no arquivo UR).Tipo de lançamento é o tipo de venda/crédito em questão (parcela, à vista, cancelamento, chargeback etc).

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string TipoTransacao;//Código do tipo de transação. Pergunta: Para efeitos de auditoria sugermos incluir o Tipo de Captura no arquivo de detalhes do registro 2. Valores (01 – débito / 02 - crédito)

        [FieldFixedLength(9)] [FieldAlign(AlignMode.Right, '0')] public string NumeroOperacao;//documentReference1.Número da Operação.

        /// <summary>
        /// As in the schedule record, these dates remain raw yyyyMMdd-style strings and are not
        /// validated on read.
        /// </summary>
        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string DataAutorizacao;//Data da Autorização (aprovação da operação)

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string DataCaptura;//Data da captura

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string DataMovimento;//Data da Transação

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string DataMovimentoOriginalVenda;//documentReference1.Data da Venda. Data em que a movimentação foi originada.

        /// <summary>
        /// Parsed as int, so a seven-digit lot number fits easily. The leading zeros of the
        /// original text are not kept.
        /// </summary>
        [FieldFixedLength(7)] [FieldAlign(AlignMode.Right, '0')] public int NumeroLote;//Número do lote que contem a venda. No caso de movimentações originais, esse campo terá o número do lote em que a venda foi enviada. No caso de ajustes, esse campo terá o número do lote em que a movimentação afetada foi enviada

        /// <summary>
        /// The only left-aligned, space-padded identifier in this record, so a shorter value is
        /// padded with trailing blanks instead of leading zeros.
        /// </summary>
        [FieldFixedLength(22), FieldAlign(AlignMode.Left, ' ')] public string NumeroTransacao;//Aviso: Registro com redundância de campos: Codigo Unico da Venda, Codigo original da Venda e NSU (TID). Transaction Number/Transaction ID – numero único sendo o NSU/Identificador em conjunto com o numero da operação. / numero que identifica a transação / código sequencial que identifica a transação, sendo gerado pela ralnodex. Caso a rede de aceitação não envie o numero CV.

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string MotivoRejeicao;//Motivo da Rejeição. Apenas para movimentos de rejeição (Tipo de Lançamento = 05).

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string DataVencimentoOriginal;//Data de Vencimento Original. Data da transacao - Se vazio repetir mesmo valor do NR da venda

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Right, '0')] public string MatrizPagamento;//matrizPagamento.Número do Estabelecimento na base de Pagamento (CPF/CNPJ de recebimento do serviço prestado conforme determinado na PGW RegistroPevisao). Caso o estabelecimento possua matriz/filial esse campo será o da matriz.

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string TipoCartao;//Tipo de Cartão Visa / Debito / Electron / Visa Vale, (retornar como"CREDITO" exemplo: Americam Express= Amex, e credito parcelado. Mais info nos Anexo I-B Anexo I-XI (ACQ) MasterCard = CreditCard, Maestro, CreditoAmex / "1" visaCredit_Amex visaElectron_Amex visaVale_Amex "2" ecm_Amex), pre_Amex

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string OrigemCartao;//Origem do Cartão (Nacional, Internacional)

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoMDRPorTipoCartao;//Indicativo de Taxa Diferenciada por tipo de cartão

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoParceladoCliente;//Indica se é um parcelado Cliente

        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public string Banco;//Código do Banco destinatário do Crédito

        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string Agencia;//Código da Agência do estabelecimento, do banco destinatário do crédito.

        [FieldFixedLength(20)] [FieldAlign(AlignMode.Right, '0')] public string Conta;//Número da conta do estabelecimento, do banco destinatário do crédito

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string DigitoConta;//Digito verificador da conta (dígito da conta banco e número da conta concatenados forma o “conta” do ECO.

        [FieldFixedLength(23)] [FieldAlign(AlignMode.Right, '0')] public string ARNAcquirerReferenceNumber;//documentReference2.Meio de Captura – tipo de venda, se foi capturado com smartcard, tarja magnética, etc

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string IndicativoOperacaoRalnodex;//Identifica os registros referentes às Operações Ralnodex [0-Normal/1-Operação Ralnodex (CPC)]

        /// <summary>
        /// The trailing 54 characters close the 762-character line. Any field added to the layout
        /// must be taken from this width, or every column after it moves.
        /// </summary>
        [FieldFixedLength(54),FieldAlign(AlignMode.Right,'0')] public string UsoRalnodex;
    }
}
