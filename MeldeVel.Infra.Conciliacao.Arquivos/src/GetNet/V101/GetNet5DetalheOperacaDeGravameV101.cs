using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V101
{
    /// <summary>
    /// Record type 5: fields are read in declaration order, so each field's offset is the sum of
    /// the widths above it. Inserting, removing or reordering a field shifts every later column.
    /// Total width is 400 characters.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class GetNet5DetalheOperacaDeGravameV101
    {
        /// <summary>
        /// 1 numérico
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        /// <summary>
        /// 15 alfanumérico
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaFilial;
        /// <summary>
        /// 8 numérico
        /// ddmmaaaa
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOperacao;
        /// <summary>
        /// 8 numérico
        /// ddmmaaaa
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoCredito;
        /// <summary>
        /// 20 
        /// 10 primeiras posições: Número do Lote da Operação
        /// 10 últimas posições: Número do Documento
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroOperacao;
        /// <summary>
        /// 2 numérico
        /// 01 – Venda Débito
        /// 02 – Venda Credito
        /// 03 – Venda Acelerada
        /// 04 – Chargeback
        /// 05 – Antecipação
        /// 06 – Repasse Crédito
        /// 07 – Repasse Débito
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;
        /// <summary>
        /// 12 numérico
        /// Zeros (Filler)
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;
        /// <summary>
        /// 12 numérico
        /// 2 casas decimais
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoOperacao;
        /// <summary>
        /// 12 numérico
        /// 2 casas decimais
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorCustoOperacao;
        /// <summary>
        /// 12 numérico
        /// 2 casas decimais
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoOperacao;
        /// <summary>
        /// 11 numérico
        /// 7 casas decimais
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaMensalDaOperacao;
        /// <summary>
        /// 2 alfanumérico
        /// 01 – Antecipação
        /// 02 – Conta Cartão – Redecard
        /// 03 – Custódia
        /// 04 – Vendas
        /// 05 – Pagamento Antecipado
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoContaEstabelecimento;
        /// <summary>
        /// 3 numérico
        /// Código do Banco do Estabelecimento
        /// (Home Banking GetNet)
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        /// <summary>
        /// 6 numérico
        /// Código da Agencia do Estabelecimento
        /// (Home Banking GetNet)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        /// <summary>
        /// 20 
        /// Colocar1º. Posição à esq DV p/o Estb
        /// Completar com Zeros
        /// (Informativo)
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;
        /// <summary>
        /// 3 alfanumérico
        /// LCA – lote crédito antecipação
        /// LRT – livre pagamento
        /// OCC – Ocorrências (aluguel máquina, diária, MDR, tarifa)
        /// RCA – Recuperação credito antecipação
        /// REC – Redistribuição
        /// RGP – Recebíveis
        /// VND – Vendas</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CanalOperacao;
        /// <summary>
        /// 1 alfanumérico
        /// C = Crédito
        /// D= Débito
        /// R = Recebíveis</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMovimento;
        /// <summary>
        /// 3 alfanumérico
        /// EST = Estabelecimento
        /// GET = GetNet</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoParticipante;
        /// <summary>
        /// 18 numérico
        /// Zeros
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;
        /// <summary>
        /// 1 alfanumérico
        /// F = Física
        /// J = Jurídica
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoInscricaoParticipante;
        /// <summary>
        /// 14 numérico
        /// CPF ou CNPJ</summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoParticipante;
        /// <summary>
        /// 2 alfanumérico
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoContaParticipante;
        /// <summary>
        /// 3 numérico
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoParticipante;
        /// <summary>
        /// 6 numérico
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaParticipante;
        /// <summary>
        /// 20 numérico
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaParticipante;
        /// <summary>
        /// 15 alfanumérico
        /// Número do PV de venda do estabelecimento
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroPv;
        /// <summary>
        /// 25 alfanumérico
        /// Razão social do estabelecimento</summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string RazaoSocialParticipante;
        /// <summary>
        /// 2 alfanumérico
        /// Tipo do produto
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoProduto;
        /// <summary>
        /// 25 Alfanumérico
        /// Chave referente ao lote da operação
        /// para detalhamento das operações que estão
        /// dentro do lote (nesse momento fica em
        /// branco, pois esse processo é futuro).
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChaveUr;
        /// <summary>
        /// 118 Alfanumérico Reservado para a GetNet (Informativo)
        /// </summary>
        [FieldFixedLength(118)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoGetNet;
    }
}
