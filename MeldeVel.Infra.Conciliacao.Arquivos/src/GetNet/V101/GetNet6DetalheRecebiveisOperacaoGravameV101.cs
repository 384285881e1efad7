using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V101
{
    /// <summary>
    /// Record type 6: widths add up to 376 characters, with UsoGetNet starting at offset 312. Field
    /// order sets the offsets, as in record 5.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class GetNet6DetalheRecebiveisOperacaoGravameV101
    {
        /// <summary>
        /// 1 numérico
        /// 6 – Recebiveis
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
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOperacao;
        /// <summary>
        /// 20 numérico
        /// 10 primeiras posições: Número do Lote da Operação
        /// 10 últimas posições: Número do Documento
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroOperacao;
        /// <summary>
        /// 2 numérico
        /// 08 – Crédito (VN, PLAN, P.ANT, TAC, RC.ANT),
        /// 07 – Débito (CV, AJT D, PROT, DIFNF),
        /// 20 – Débito Liquidação (REBATE, DESC. RECEB, LIQ ANT);
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;
        /// <summary>
        /// 18 numérico
        /// Zeros (Filler)
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;
        /// <summary>
        /// 18 alfanumerico
        /// 2 Tipo do Produto
        /// 3 Código do Cliente
        /// 4 Código do Lojista
        /// 6 Código da Taxa de Juros
        /// 3 Código de Parcelas
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoProduto;
        /// <summary>
        /// 8 numérico
        /// Data de Vencimento - ddmmaaaa</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimentoUr;
        /// <summary>
        /// 36 numérico
        /// Zeros (filler)
        /// </summary>
        [FieldFixedLength(36)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;
        /// <summary>
        /// 12 numérico
        /// 2 casas decimais</summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLancamento;
        /// <summary>
        /// 12 numérico/alfanumérico
        /// 01 – Antecipação,
        /// 02 – Conta Cartão – Redecard,
        /// 03 – Custódia, 
        /// 04 – Vendas,
        /// 05 – Pagamento Antecipado.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoContaEstabelecimento;
        /// <summary>
        /// 29 alfanumérico
        /// Zeros (Filler)
        /// </summary>
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros3;
        /// <summary>
        /// 1 alfanumérico
        /// C – Crédito
        /// D – Debito
        /// R - Recebíveis
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoMovimento;
        /// <summary>
        /// 3 alfanumérico
        /// EST = Estabelecimento
        /// GET = GetNet
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoParticipante;
        /// <summary>
        /// 18 numérico
        /// Zeros (filler)
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros4;
        /// <summary>
        /// 1 Alfanumérico
        /// F = Física
        /// J = Jurídica</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoInscricaoParticipante;
        /// <summary>
        /// 14 numérico
        /// CPF ou CNPJ</summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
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
        /// 25 alfanumérico
        /// Chave referente ao lote da operação para
        /// detalhamento das operações que estão dentro
        /// do lote (nesse momento fica em branco, pois
        /// esse processo é futuro).
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChaveUr;
        /// <summary>
        /// 64 alfanumérico
        /// Reservado para a GetNet (Informativo)</summary>
        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoGetNet;
    }
}
