using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    /// <summary>
    /// Exact-length record: every line must be 352 characters, the sum of the widths below, or
    /// FileHelpers rejects it. Fields are read in declaration order, and DataLote must be a valid
    /// yyyyMMdd date.
    /// </summary>
    [FixedLengthRecord]
    public class Equals60LoteCancelamentoV41
    {
        /// <summary>
        ///     2: Fixo Tipo do Registro
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        ///     5: Número sequencial de registros
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nsr; 

        /// <summary>
        ///     3: Fixo Código da Operadora no padrão SIN
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOperadora;

        /// <summary>
        ///     50: Número do CNPJ/CPF do estabelecimento
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;

        /// <summary>
        ///     20: Identificador do lote. Deverá ser igual ao informado no 
        ///     registro do tipo 60 ou o lote o qual pertencia a venda.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Lote;

        /// <summary>
        ///     15
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string Reservado;

        /// <summary>
        ///     8: Data do Lote
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataLote;

        /// <summary>
        ///     3: Fixo Código da Bandeira no padrão SIN
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        /// <summary>
        ///     4: identificador do produto de acordo com a tabela do registro
        ///     tipo Y3.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        /// <summary>
        ///     50: Descrição da conta contábil referente ao lote
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string ContaContabil;

        /// <summary>
        ///     2: Quantidade de parcelas cancelamento
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdeParcelas;

        /// <summary>
        ///     15: Valor bruto das parcelas canceladas no lote
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoCancelamento;

        /// <summary>
        ///     15: Valor da comissão das parcelas canceladas no lote
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissaoCancelamento;

        /// <summary>
        ///     5: Percentual da comissão das parcelas canceladas no lote
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal PercentualComissao;

        /// <summary>
        ///     15: Valor líquido das parcelas canceladas no lote
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoCancelamento;

        /// <summary>
        ///     20: Identificador oficial no SIN do arquivo de Financeiro do original,
        ///     caso exista deverá ser Informado
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FilialAdquirente;

        /// <summary>
        ///     30: Número do lote. Poderá ser enviado caso o arquivo de Financeiro
        ///     original exista
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string LoteUnico;

        /// <summary>
        ///     20: Nome do Adquirente
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NomeAdquirente;

        /// <summary>
        ///     20: Nome de identificação da Bandeira para pós-back oservice.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NemeDaBandeira;

        /// <summary>
        ///     50: Descrição no Produto da Bandeira para pós-back office- service
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string DescricaoDoProduto;

        /// <summary>
        /// FileHelpers ignores this field when reading or writing, so it takes no column. Its value
        /// is set in code after parsing, and the line width stays 352.
        /// </summary>
        [FieldHidden]
        public Int32 Sequencia;
    }
}
