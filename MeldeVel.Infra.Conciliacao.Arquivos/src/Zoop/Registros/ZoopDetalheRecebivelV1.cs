using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop.Registros
{
    /// <summary>
    /// Receivable record, type "3". Amounts are 19-digit zero-padded strings in cents, for example
    /// "0000000000000012345" means 123.45. The fixed widths add up to 1+32+14+2+19*5+2+1+8 = 155
    /// characters. IdentificadorRecebivel is read as text even though it is described as numeric,
    /// so leading spaces or zeros are kept.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class ZoopDetalheRecebivelV1
    {
        #region atributos da classe 
        /// <summary>
        /// Controle interno nosso para remontar o arquivo original que eles enviaram.
        /// </summary>
        [FieldHidden]
        public int Sequencia;
        /// <summary>
        /// 0 – Header de Arquivo
        /// 1– Detalhe do Estabelecimento
        /// 2 – Detalhe da Transação
        /// 3 – Detalhe Recebível 
        /// 4 – Ajuste Financeiro 
        /// 9 – Rodapé
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro;
        /// <summary>
        /// Numerico; Único; Identificação do recebível que está sendo pago. (Pode ser composto por mais de uma parcela)
        /// </summary>
        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left,' ')]
        public string IdentificadorRecebivel;
        /// <summary>
        /// Identificador da Subconta que será paga o recebível.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDestinatario;
        /// <summary>
        /// Parcela do recebivel. 1 quando for a vista
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Parcela;
        /// <summary>
        /// Valor bruto do recebível em centavos
        /// Sempre é ZERO.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorBruto;
        /// <summary>
        /// Valor da taxa do recebível em centavos
        /// Sempre é ZERO.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTaxa;
        /// <summary>
        /// Valor da taxa do Marketplace em centavos
        /// Sempre é ZERO.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTaxaMarketplace;
        /// <summary>
        /// Valor do Custo da Antecipacao do recebível em centavos
        /// Sempre é ZERO.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CustoAntecipacao;
        /// <summary>
        /// Valor do recebível em centavos.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorLiquido;
        /// <summary>
        /// 00 - debito
        /// 02 - sem definição
        /// 03 - estorno
        /// 04 - Ajustes no saldo
        /// 05 - Antecipacao
        /// 06 - Taxa Antecipação
        /// 07 - Chargeback
        /// 08 - Cancelamento de Chargeback
        /// 10 - Taxa Marketplace
        /// 11 - Estorno de Taxa
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoLancamento;
        /// <summary>
        ///  0-Liquidado
        ///  1-Recebível separado
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificadorSplit;
        /// <summary>
        /// YYYYMMDD
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;
        #endregion
    }
}
