using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    /// <summary>
    /// Batch line of record type 41, one per advanced installment. AllowLessChars lets a line end
    /// before position 720, so a short product description still parses. LoteAdquirente here is
    /// left-aligned with no zero padding, unlike the right-aligned, zero-padded lot fields in
    /// records 31 and 42, so the two do not compare equal as raw strings. Both DataVencimento and
    /// DataAntecipacao need a full valid "yyyyMMdd" value or the line fails. PercentualComissao has
    /// only 5 characters, and how its decimal places are scaled comes from Convert2Decimal.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Equals41LoteAntecipacaoV41
    {
        //Posição 1 a 2 | 2 Caracteres | Inteiro | 	Fixo 41
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        //Posição 3 a 7 | 5 Caracteres | Inteiro |  NSR é o número sequencial do registro. O NSR tem como propósito identificar cada registro de forma única dentro deste arquivo (porém os registros podem se repetir em outra geração de arquivo).

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nsr;
        //Posição 8 a 27 | 20 Caracteres | Texto | Lote da compra. ID do lote de pagamento gerado pela operadora

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Lote;

        //Posição 28 a 57 | 30 Caracteres | Texto |  Lote ao qual a venda foi enviada
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string LoteAdquirente;

        //Posição 58 a 65 | 8 Caracteres | Data | Data da liquidação em formato ‘yyyymmdd’
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataLote;

        //Posição 66 a 68 | 3 Caracteres | Inteiro | Código da operadora/banco que realizou o pagamento
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOperadora;

        //Posição 69 a 88 | 20 Caracteres | Texto | O número da filial está atrelado ao número de estabelecimento e Merchant Id
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;

        //Posição 89 a 91 | 3 Caracteres | Inteiro | Para informações sobre o código de cada bandeira
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        //Posição 92 a 95 | 4 Caracteres | Inteiro | Tabela de produtos Cobrança.
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        //Posição 96 a 103 | 8 Caracteres | Data | Data do vencimento da parcela em formato 'yyyymmdd'
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVencimento;

        //Posição 104 a 111 | 8 Caracteres | Data | Data da antecipação em formato 'yyyymmdd'
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataAntecipacao;

        //Posição 112 a 113 | 2 Caracteres | Inteiro | número da parcela da venda
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;

        //Posição 114 a 115 | 2 Caracteres | Inteiro | Quantidade de parcelas da venda
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdeParcelas;

        //Posição 116 a 130 | 15 Caracteres | Decimal | Valor Bruto da parcela
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        //Posição 131 a 145 | 15 Caracteres | Decimal | Valor líquido da parcela
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        //Posição 146 a 160 | 15 Caracteres | Decimal | Valor Bruto da parcela antecipada
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoAntecipado;

        //Posição 161 a 175 | 15 Caracteres | Decimal | Valor líquido da parcela antecipada
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipado;

        //Posição 176 a 180 | 5 Caracteres | Decimal | Percentual de comissão usado na antecipação
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal PercentualComissao;

        //Posição 181 a 200 | 20 Caracteres | Texto | O Nome do Adquirente, Como vem no arquivo da Blue
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NomeAdquirente;
        //Posição 201 a 220 | 20 Caracteres | Texto | A Descrição da Bandeira
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NemeDaBandeira;
        //Posição 221 a 720 | 500 Caracteres | Texto | A Descrição do Produto
        [FieldFixedLength(500)]
        [FieldAlign(AlignMode.Left)]
        public string DescricaoDoProduto;

        /// <summary>
        /// Kept outside the column layout by FieldHidden; declaring it last does not move any
        /// position.
        /// </summary>
        [FieldHidden()]
        public int Sequencia;
    }
}
