using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    /// <summary>
    /// Lines may be shorter than the 1229 characters declared here (FixedMode.AllowLessChars), so a
    /// record that stops before the 500-character free field still parses. FileHelpers reads fields
    /// in declaration order, so reordering or resizing a field shifts every field after it.
    /// DataAjuste and DataDoLote must hold valid yyyyMMdd dates or the line fails to parse, while
    /// DataDaVenda is kept as text and is not checked.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Equals50AjusteV41
    {
        /// <summary>
        ///     2: Fixo Tipo do Registro Fixo “50”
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
        ///     20: Identificador do lote. Deverá ser igual ao informado no 
        ///     registro do tipo 60 ou o lote o qual pertencia a venda.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Lote;

        /// <summary>
        ///     30: Identificador do lote na origem. Deverá ser igual ao
        ///     informado no registro do tipo 60 ou o lote o qual pertencia a venda.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string LoteAdquirente;

        /// <summary>
        ///     8: Data do Ajuste
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataAjuste;

        /// <summary>
        ///     3: Fixo Código da Operadora no padrão SIN
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOperadora;

        /// <summary>
        ///     20: Número de CNPJ da matriz do estabelecimento, que deverá ser
        ///     informado para as Operadoras com descontos através de boletos bancários.
        ///     Esse número será exibido no boleto bancário de desconto para identificar o
        ///     estabelecimento envolvido.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;

        /// <summary>
        ///     3: Fixo Código da Bandeira no padrão SIN
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        /// <summary>
        ///     identificador do produto de acordo com a tabela do registro
        ///     tipo Y3.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        /// <summary>
        ///     8: Data do Lote Data de Geração do Lote pela Operadora
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoLote;

        /// <summary>
        ///     4: Code do motivo do ajuste. Verificar tabelas Equals
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoAjuste;

        /// <summary>
        ///     50: Campo a ser utilizado caso a descrição do ajuste não esteja
        ///     contida nas tabelas
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string DescricaoAjuste;

        /// <summary>
        ///     50: Campo a ser utilizado caso a descrição do ajuste gerada pela
        ///     Equals (nas tabelas) não atenda as necessidades das partes envolvidas
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string DescricaoAjusteEquals;

        /// <summary>
        ///     20: Número do Terminal de origem da venda
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        /// <summary>
        ///     2: Código da Parcela
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        /// <summary>
        ///     2: Número da Parcela/Quantidade de parcelas compradas
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeParcelas;

        /// <summary>
        ///     1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string TipoAjuste;
        
        /// <summary>
        ///     15: Valor da Venda: Lançamento do Bruto no Mês da Venda
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        /// <summary>
        ///     15: Valor do Desconto: Lançamento do desconto referente as parcelas
        ///     do mês da venda
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesconto;

        /// <summary>
        ///     15: Valor Líquido – Bruto menos os descontos da venda
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        /// <summary>
        ///     5: Percentual da Comissão
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal PercentualComissao;

        /// <summary>
        ///     3: Código do banco no SIN para débitos e créditos de ajustes
        ///     financeiros
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        ///     5: Código da Agência onde o pagamento será efetuado.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        ///     14: Conta onde o pagamento será efetuado
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        ///     50: Descrição da conta contábil de ajuste de crédito/débito
        ///     refrente ao evento ocorrido
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string ContaContabil;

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
        ///     8: Data da venda no formato AAAAMMDD
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaVenda;

        /// <summary>
        ///     6: Hora da Venda no formato hhmmss
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDaVenda;

        /// <summary>
        ///     20: Número da autorização da transação
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        /// <summary>
        ///     20: Número Sequencial da venda de origem do adquirente
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        ///     50: Código TID
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTid;

        /// <summary>
        ///     4: Tipo de Terminal de captura das transações
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoTerminal;

        /// <summary>
        ///     25: Número do cartão de crédito - Ofuscado
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDoCartao;

        /// <summary>
        ///     2: Número total de parcelas
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalParcelas;

        /// <summary>
        ///     50: Número do Lote no ERP
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroLoteErp;

        /// <summary>
        ///     50: Número Único da Mov. Financeira (SIN ) no ERP
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroUnicoErp;

        /// <summary>
        ///     50: Número único do negócio no Cliente Vendedor
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroUnicoNegocio;

        /// <summary>
        ///     500: Campo livre para uso da Bandeira ou Cliente Vendedor
        ///     e retornado pelo Adquirente
        /// </summary>
        [FieldFixedLength(500)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroEstabelecimentoErp;
    }
}
