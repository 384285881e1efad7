using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400QUA.Registros.
    Retorno
{
    #region CNAB 400 - QUARTA - HEADER

    /// <summary>
    /// Header line of the return file. FileHelpers cuts the line into fields in declaration order,
    /// so the widths and their order decide the columns, not the positions written in the
    /// summaries. The widths add up to exactly 400 (1+1+7+2+15+20+30+3+15+6+8+5+266+6+9+6).
    /// Changing any width or reordering fields moves every field after it.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderRetornoZenveren
    {
        /// <summary>
        ///     400 **Constar Código “0”
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        ///     1 - Tipo Registro
        ///     9 - 1 Identificação do Registro Header
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;


        /// <summary>
        ///     2/8 - * Literal de Retorno
        ///     * Constar Literal “RETORNO”
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;


        /// <summary>
        ///     9/10 - * Código do Tipo de Serviço
        ///     * Constar Código“01” Para Cobrança
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;


        /// <summary>
        ///     11/12 - * Literal de Serviço
        ///     * Constar LITERAL “COBRANÇA”
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;


        /// <summary>
        ///     27/46 - * Código do cedente
        ///     * Se informado preencher com zeros à esquerda
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;


        /// <summary>
        ///     47/76 - * Nome da Empresa
        ///     * Nome da empresa cedente
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;


        /// <summary>
        ///     77/79 - * Código do Banco na Câmara de Compensação = 237
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;


        /// <summary>
        ///     80/94 - * Nome por extenso do banco
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;


        /// <summary>
        ///     95/100 - * Data da gravação do arquivo
        ///     * Formato: DDMMAA
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;


        /// <summary>
        ///     101/108 - * Densidade
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;


        /// <summary>
        ///     109/113 - * Aviso Bancário
        ///     * Branco: Sem compensação para o próximo dia útil
        ///     “BRADE”: Com compensação para o próximo dia útil
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario;


        /// <summary>
        ///     * Brancos
        /// </summary>
        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        ///     380, 385 - * Data de crédito
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        /// <summary>
        /// 386 - 394 brancos
        /// </summary>

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco2;

        /// <summary>
        ///     395 - 400 * Sequencial de Registro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }

    #endregion CNAB 400 - QUARTA - HEADER


    #region CNAB 400 - SEGUNDA - DETALHE

    /// <summary>
    /// Detail (transaction) line. FileHelpers reads fields in declaration order, so TipoDeRegistro
    /// takes column 1, TipoInscricao columns 2-3, and each later field starts where the previous
    /// one ends. For example, ValorDoTitulo covers columns 153-165 and MotivoRejeicao covers
    /// columns 319-328. The widths add up to exactly 400, the same length as the header and
    /// trailer lines, and that total must be kept when editing. The monetary fields are 13
    /// characters wide and are turned into decimal by TwoDecimalsConverter. The date fields that
    /// are kept as strings (DataVencimento, DataCredito) are not parsed, so a blank or zero-filled
    /// value stays as text. DataOcorrencia is parsed with "ddMMyy", so a value such as "150324"
    /// becomes day 15, month 03.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe1RetornoZenveren
    {
        /// <summary>
        ///     * Tipo de Registro
        ///     * Constar Código “1”
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        ///     02/03 - * Código da Inscrição
        ///     * Indica CPF ou CNPJ do cedente
        ///     * Transportar para o arquivo de Remessa
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        /// <summary>
        ///     04/17 - * Número de Inscrição
        ///     * Número do CPF ou CNPJ do cedente
        ///     * Transportar para o arquivo de Remessa
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        /// <summary>
        ///     18/20 - *Zeros
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros1;


        /// <summary>
        ///     21/27 - * Agência Debitada
        ///     * Número da agência debitada na cobrança
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// 26, 27 - * Razão da Conta Corrente
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaCorrente;


        /// <summary>
        /// 28-27 Conta Corrente
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;


        /// <summary>
        /// 33/57 Seu Número Número da cobrança atribuído pela empresa
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// 58 a 65 - *	Zeros
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;

        /// <summary>
        /// 66–77 - *Nosso Número
        /// sem DV
        ///      * Tratamento: Inserir o código “9” antes dos números do nosso número, completar a esquerda com zeros e descartar o DV.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// 78 a 87 Brancos
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros3;

        /// <summary>
        /// 88-99 Zeros
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros4;

        /// <summary>
        /// 100 Indicador de Rateio de Crédito
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IndicadorRateio;

        /// <summary>
        /// 101–102Pagamento Parcial
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PagamentoParcial;


        /// <summary>
        /// 103 Código da Carteira
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        /// <summary>
        /// 104 a 105 - * Identificação de Ocorrência
        /// o Tratamento: Listar ocorrências conforme layout, mover ao registro somente
        ///os válidos conforme relação a seguir:
        /// o Quando identificado código de ocorrência inválido para a carteira, mover no registro a informação “Ocorrência Inválida”
        ///Código Ocorrência
        /// 02 Entrada Confirmada
        ///03 Entrada Rejeitada
        ///06 Liquidação Normal
        ///09 Baixa Automática
        ///10 Baixa por ter sido Liquidado
        ///11 Títulos em Ser
        ///12 Abatimento Concedido
        ///13 Abatimento Cancelado
        ///14 Vencimento Alterado
        ///19 Confirmação de Recebimento de Instrução de Protesto
        ///20 Confirmação De Recebimento de Instrução de Sustação de Protesto
        ///21 Acerto do Controle do Participante
        ///23 Entrada do Título em Cartório
        ///24 Entrada rejeitada por CEP Irregular
        ///17 Liquidação Após Baixa ou Liquidação Título Não Registrado
        ///9 Baixa Automática
        ///30 Alteração de Outros Dados Rejeitados
        ///32 Instrução Rejeitada
        ///33 Confirmação Pedido de Alteração de Outros Dados
        ///35 Desagendamento do Débito Automático
        ///80 Movimentação de Carteira
        ///85 Tarifas de Custas de Cartório Distribuidor
        ///86 Tarifa de Custas de Edital
        ///91 Tarifa de Sustação (Primeira e Demais)
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// 106 A 111 - * Data da Ocorrência
        /// * Data em que o evento informado na Ocorrência ocorreu
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        /// <summary>
        /// 112 - 121 * Número do Documento
        /// * Número do boleto de cobrança
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// 122 a 141 Discriminação
        /// Nosso número, sem formatação, sem DV
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;

        /// <summary>
        /// 142 A 147 - * Data do Vencimento do Título
        /// * Vencimento do título pago
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// 148 a 160 - * Valor do Título
        /// * Valor do titulo
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDoTitulo;

        /// <summary>
        /// 161 a 163 -  * Banco cobrador
        /// Código do banco recebedor
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// 164 a 168 -  * Agência cobradora
        /// Código da agência recebedora
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        /// <summary>
        /// 169 a 170- * Espécie
        /// * Código da espécie do documento
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        /// <summary>
        /// 171 a 183 - * Tarifa de Cobrança
        /// * Valores de debito das tarifas
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal TarifaCobranca;

        /// <summary>
        /// 184 a 196 - * Despesas
        /// * Outras despesas em caso de protesto
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal OutrasDespesas;

        /// <summary>
        /// 197 A 209 - * Juros / Atraso de acordo com a carteira
        /// * Valor/Percentual do Juros
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal JurosPorAtraso;

        /// <summary>
        /// 210-222 - 215 218 * Valor do IOF
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorIof;

        /// <summary>
        /// 223 a 235 - * Abatimento
        /// * Utilizado quando o evento for baixa por abatimento
        /// * Valor do desconto concedido
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorAbatimento;

        /// <summary>
        /// 236 A 248 - * Desconto
        /// * Valor do desconto concedido
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDesconto;

        /// <summary>
        /// 249 A 261 - * Credito / Valor Pago 
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDoCredito;

        /// <summary>
        /// 262 A 274 - * Mora / Multa + Atraso + Multa
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorMoraMulta;

        /// <summary>
        /// 275 a 287 - *Outro Credito
        /// </summary>
        /// <remarks> De acordo com a posição do cliente na Câmara de Compensação, Extrair (P.L ou Apurar) com:
        /// A – Outras Entradas*
        /// F – Sustação Protesto/Pagamento Pendente*
        /// D – DevoluçãoOutrosBancos
        /// </remarks>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorOutroCredito;

        /// <summary>
        /// 288 a 289 - 339 Brancos
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// 290 - 339 Aceito
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        /// <summary>
        /// 291 - 296 - * Data do Crédito - Data de entrada do valor para a conta do cedente.
        /// * Se o valor for para crédito futuro, informar essa data no campo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        /// <summary>
        /// 366 - 368 - Origem Pagamento
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OrigemPagamento;

        /// <summary>
        /// 369 - 378 - Brancos
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>
        /// 379 - 382 - B - Banco  C - Cheque  C - Cedente
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCheque;

        /// <summary>
        /// 383 - 384 - * Motivos da rejeição para os códigos de Ocorrência 03, 26, 30 e 32
        /// </summary>
        /// <remarks>
        /// Quando ocorrência for ”03 – Entrada Rejeitada” e o registro de transação for
        /// “1- Tipo de Registro” mover as informações conforme tabela seguinte:
        /// “ Tabela de motivos da rejeição Valores para Código de Ocorrência 03”
        /// 01 Código do banco inválido
        /// 04 Código do movimento não permitido para a carteira
        /// 15 Característica da Cobrança Incompatível
        /// 17 Data de vencimento anterior a data de emissão
        /// 21 Espécie do Título Inválido
        /// 24 Data da Emissão Inválida
        /// 27 Valor/ taxa de Juros Inválido
        /// 42  Código Numérico Carteira Inválido
        /// 63  Entrada para Título já Cadastrado
        /// 68  Débito Mensagem Registro em Duplicidade
        /// 69  Débito Mensagem Desconto Compras Não Apresentadas
        /// 70  Débito Mensagem Desconto Compras Desenquadradas do Limite
        /// 71  Débito Mensagem Desconto Compra > 90 Dias
        /// 72  Débito Mensagem Desconto Título Vencido
        /// 74  Débito Mensagem Desconto Valor Mínimo
        /// 75  Débito Mensagem Desconto Título < 24 Horas Antes do Vencimento
        /// 76  Débito Mensagem Desconto Faixa/ Alçada
        /// Quando a ocorrência for “26 – Instrução Rejeitada“ e o registro de transação for “1- Tipo de Registro” mover as informações para
        /// o pagador conforme tabela a seguir:
        /// “Tabela de motivos da rejeição Valores para Código de Ocorrência 26”
        /// 12 Confirma Alteração Valor Abatimento
        /// 13 Confirma Alteração Data Desconto
        /// 14 Confirma Alteração Valor Desconto
        /// 16 Confirma Alteração Outros dados
        /// 18 Confirma Acerto Dados do Rateio de Crédito
        /// 20 Confirma Cancelamento da Instrução de Protesto
        /// Quando a ocorrência for “30 – Alteração de Outros Dados Rejeitados” e o registro de transação for “1- Tipo de Registro” mover as
        /// informações para o pagador conforme tabela seguinte:
        /// “Tabela de motivos da rejeição Valores para Código de Ocorrência 30”
        /// 09 Comando Recusado
        /// 10 Código do Banco Devedor Inválido
        /// 16 Valor do Título inválido
        /// 34 Valor do Abatimento inválido
        /// 38 Data para Concessão de Desconto Inválida
        /// 39 Valor de Desconto Inválido
        /// 58 Prazo para Protesto Inválido
        /// 59 Pedido para Cancelamento/Revogação de Protesto Inválida
        /// 68 Débito Mensagem Registro em Duplicidade
        /// 69 Débito Mensagem Desconto Compras Não Apresentadas
        /// 70 Débito Mensagem Desconto Compras Desenquadradas do Limite
        /// 71 Débito Mensagem Desconto Compra > 90 Dias
        /// 72 Débito Mensagem Desconto Título Vencido
        /// O código de domínio é referente ao registro de transação 2
        /// Quando a ocorrência for “32 – Instrução Rejeitada” e o registro de transação for “1- Tipo de Registro” mover as informações para o
        /// pagador conforme tabela seguinte:
        /// “Tabela de motivos da rejeição Valores para Código de Ocorrência 32”
        /// 01 Código do Desconto via Cheque(Somente para a modalidade 15)
        /// 02 Valor de Desconto maior que valor do Título
        /// 03 Desconto de Cheque sem Crédito disponível
        /// 04 Cliente não Opta por Desconto via Cheque
        /// 05 Banco não opera Desconto via Cheque
        /// 06 Acata Alteração somente de Valor de Desconto
        /// 07 Envio de Cheque maior que a quantidade permitida para Remessa
        /// 08 Envio de Cheque com valor maior que o Permitido para Remessa
        /// 09 Quantidade de Cheque Divergente
        /// 10 Alteração ou Desconto Não Previsto Contrato
        /// 11 Cheque Devolvido na Câmara de Compensação
        /// 12 Cheque de Valor muito alto(Acima do valor Pré Estabelecido)
        /// 13 Cheque sem Fundo em 1ª Apresentação
        /// 14 Cheque sustado pelo Emitente
        /// 15 Cheque devolvido Segunda Apresentação
        /// 16 Cheque sem Assinatura
        /// 17 Cheque sem Data
        /// 18 Cheque Endossado para o Desconto
        /// 19 Cheque não assinado como credor
        /// 20 Cheque Falso
        /// 21 Cheque Emitido Após Conta Encerrado
        /// 22 Cheque Contrariado por Falta de Pagamento
        /// 23 Cheque com assinatura diferente S1
        /// 24 Cheque prescrito
        /// 25 Cheque com Divergência na Re – Apresentação
        /// 26 Cheque de Emissão há mais de Cento e Oitenta Dias
        /// 27 Cheque Pré – Datado
        /// </remarks>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        /// <summary>
        /// 377 - 394 - Brancos *
        /// * Em arquivos da 4a versão deste layout, quando o Registro de Transação = 1, utilizar esta área para
        /// “Cartório de Protesto” e “Número do Protesto” de posse da inForme de Protesto (Cod 19) do título do
        /// cliente.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        /// <summary>
        /// 395 - 416 - Número do cartorio
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCartorio;

        /// <summary>
        /// 417 - 427 - Numero do protesto
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroProtocolo;

        /// <summary>
        /// 428 - 441 - Brancos
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;

        /// <summary>
        /// 442 A 446 - Número Sequencial do Registro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }

    #endregion

    #region CNAB 400 - SEGUNDA - TRAILER

    /// <summary>
    /// Trailer line. Its fields also follow declaration order, and the widths add up to exactly
    /// 400. The running column ends are 39 after TotalCobrancaSimples, 188 after
    /// ValorTitulosProtesto, 362 after Brancos4 and 400 after SequencialRegistro, with
    /// TipoDeRegistro first. The totals are kept as strings, so they are not converted to numbers
    /// while reading.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerRetornoZenveren
    {
        /// <summary>
        ///     400 **Constar Código “9”
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        ///     1 / 1 - Tipo de Registro - 9 - Identificação do Registro Trailler
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>
        ///     9 /10 - Código de Serviço - '01'
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;


        /// <summary>
        ///     11 – 13 – Código da Câmara Centralizadora Constar "237"
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;


        /// <summary>
        ///     14 a 23 - Zeros
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;


        /// <summary>
        ///     24 a 38 - Quantidade de títulos em cobrança simples
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaSimples;

        /// <summary>
        ///     32 - 45 - Valor do total Geral dos titulos em cobrança simples. 
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaSimples;

        /// <summary>
        /// 46 a 53 - Aviso Bancário - Brancos
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario1;

        /// <summary>
        /// 54 a 63 - Brancos
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// 64 a 68 - QUANTIDADE TÍTULOS EM COBRANÇA CAUÇÃO
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeEntrada;

        /// <summary>
        /// 69 a 80 - VALOR TOTAL TÍTULOS COBRANÇA CAUÇÃO
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTituloEntrada;

        /// <summary>
        /// 81 a 92 - Zeros
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroLiquidacao;

        /// <summary>
        /// 93 a 97 - Zeros
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeLiquidacao;

        /// <summary>
        /// 98 a 109 - Zeros
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroOcorrencia;


        /// <summary>
        /// 110 a 114 - Zeros 
        /// </summary>
        /// <remarks>
        /// QUANTIDADE DE TÍTULOS BAIXADOS
        /// </remarks>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeBaixas;

        /// <summary>
        /// 115 a 126 - "VALOR TOTAL DE TÍTULOS BAIXADOS"
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistroBaixa;

        /// <summary>
        /// 127 a 131 - Zeros
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloCancelado;

        /// <summary>
        /// 132 a 143 - Zeros
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosCancelados;

        /// <summary>
        /// 144 a 148 Zeros
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAlterado;

        /// <summary>
        /// 149 a 161 - Zeros
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAlterado;

        /// <summary>
        /// 162 a 166 Zeros
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAbatimento;

        /// <summary>
        /// 167 a 178 - Zeros
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAbatimento;

        /// <summary>
        /// 179 a 183 - Zeros
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloProtesto;

        /// <summary>
        /// 184 a 195 - Zeros
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosProtesto;

        /// <summary>
        /// 196 a 369 - Brancos
        /// </summary>
        [FieldFixedLength(174)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// 370 a 384 - POSIÇÃO 370 (Pr) "02" POSIÇÃO 374 (Cc) "01"
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTitulosRateio;

        /// <summary>
        /// 385 a 392 - Zeros
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloRateio;

        /// <summary>
        /// 393 a 400 Brancos
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>
        /// 395 a 400 - Número Sequencial de Registro
        /// Número sequencial do registro final :: sera substituido por 0 pois não existe este campo no registro zero
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }

    #endregion
}
