using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;
using static MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote1
{
    /// <summary>
    ///   Codigo Registro  51
    ///   Descrição: Segmento A-51 T T F
    /// </summary>
    [FixedLengthRecord]
    public class CitiBankPag240SegmentoA
    {
        /// <summary>
        ///   Fixo = '745'
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "745";

        /// <summary>
        ///   Deve lever o número sequencial do lote no arquivo, iniciando-se por 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        /// <summary>
        ///   Deve-se preencher sempre com o conteúdo '3' (três).
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        /// <summary>
        ///   Número Sequencial do registro no lote livre 
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;

        /// <summary>
        ///   Segmento transferência eletrônica  fixo:  A
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "A";

        /// <summary>
        ///   Tipo de Movimento
        ///   0 = Crédito e Débito; 5 = Estorno Citibank
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoMovimento;

        /// <summary>
        ///   Código de Movimento
        ///   00 – Inclusão Registro Header de Lote
        ///   01 – temp rejeitado especificar NDX na crítica campo ics
        ///   02 - Inicilaiza transmissão
        ///   03 - temp finaliza transmissão rejeitado especificar NDX
        ///   09 – Finaliza transmissão
        ///   13 – Arquivo nivel fin identifica final geral de arquivo
        ///   31 – Confirma transferência para o benef. pendente operador autorizar
        ///   32 – Informa que foi concesso agendameno superior a numero máximo permitido
        ///   33 - Autorização do pendente pelo operador
        ///   34 - Solic confirmacao precinsa confirmar emissao do comprovante de credito
        ///   36 – Data de efetivação do pagamento já ocorreu (credor pagado conta)
        ///   38 - Aplica inconsist ao seg A imediatamente anterior
        ///   39 - Retorna inconsist do seg A imediatamente anterior 40- Inclusão Transferência Eletrônica
        ///   41 – Exclusão Transferência Eletrônica
        ///   42 – Consulta Transferência Eletrônica
        ///   43 – Altera Transferência Eletrônica
        ///   45 – Pagamento DOC/TED Retorno detalhado
        ///   46 - Informa conta cadastrada recebedora
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;

        /// <summary>
        ///   Codigo Camara
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCamara;

        /// <summary>
        ///   Banco do cliente Favorecido descrever cod tributo ou credito contabilizacao interna ou acerto contas.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoFavorecido;

        /// <summary>
        ///   Agencia - Cliente recebedor
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido;

        /// <summary>
        ///   DV AGENCIA - Cliente recebedor 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaFavorecido;

        /// <summary>
        ///   Número Conta – Cliente Recebedor
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaFavorecido;

        /// <summary>
        ///   DV Conta – Cliente Recebedor
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        /// <summary>
        ///   DV AGENCIA/CONTA – Cliente Recebedor
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaConta;

        /// <summary>
        ///   Nome Favorecido – Cliente Recebedor
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeFavorecido;

        /// <summary>
        ///   Alinhado Esquerda - Identificador do pagamento será gerado pelo Cliente.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumentoEmpresa;

        /// <summary>
        /// Só a data
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataPagamento;
        /// <summary>
        ///   Tipo de Moeda - Fixo "REAL"
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;

        /// <summary>
        ///   Quantidade de moeda
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidaDeMoeda;

        /// <summary>
        ///   Valor Pagamento
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPagamento;

        /// <summary>
        ///   Numero Documento do banco - Espaços
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumentoBanco;

        /// <summary>
        ///   Data Real do Pagamento - Espaços
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRealPagamento;

        /// <summary>
        ///   Valor Real do Pagamento - Espaços
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealPagamento;

        /// <summary>
        ///   Informação 2 - Espaços
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao2;

        /// <summary>
        ///   Código Finalidade DOC - Se necessário seguir o Manual CNAB240.
        ///   Esclarecemos que o preenchimento com código já prevê as obrigações acessórias das regras:
        ///   a)	CC39 ('Comunicação de operações do FGTS','C');
        ///   b)	012 - IRRF (utilizando códigos específicos informados pelo cliente conforme planilha ‘XX’);
        ///   c)	013 - INSS (sem codigo especifico);
        ///   d)	026 - DARF Simplificado.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFinalidadeDoc;

        /// <summary>
        ///   Código Finalidade TED - Se necessário seguir o Manual CNAB240
        ///   Campo para comunicação do código da finalidade para a operação bancária TED, conforme repositório FEBRABAN.
        ///   Preencher com brancos - (EXCEÇÃO) 00056 – Pagamento de ITAU PREVI.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFinalidadeTed;

        /// <summary>
        ///   Uso FEBRABAN
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;

        /// <summary>
        ///   Aviso para o Favorecido
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;

        /// <summary>
        ///   Ocorrências
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
