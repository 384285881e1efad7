using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    /// <summary>
    /// Maps one fixed-width line of record type 31 onto typed fields, in declaration order.
    /// FileHelpers reads fields in the order they are declared, so moving or inserting a field
    /// shifts every later position; keep the order matching the position ranges in the comments.
    /// FixedMode.AllowLessChars lets a line stop before position 1307 and still parse, which
    /// matters because the trailing 500-character product description is often padded short. Date
    /// fields use the exact "yyyyMMdd" pattern, so a blank or all-space date makes the line fail to
    /// parse instead of yielding a default date. The decimal fields go through Convert2Decimal,
    /// whose scaling rule lives in that converter and must match the implied decimal places of the
    /// layout.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Equals31ComprovanteVendaPagamentoV41
    {
        //Posição 1 a 2 | 2 Caracteres | Inteiro
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        //Posição 3 a 7 | 5 Caracteres | Inteiro | Fixo '00000'
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nsr;

        //Posição 8 a 27 | 20 Caracteres | Texto | Lote da compra. ID do lote de pagamento gerado pela operadora
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Lote;

        //Posição 28 a 57 | 30 Caracteres | Texto |  Lote ao qual a venda foi enviada
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteAdquirente;

        //Posição 58 a 65 | 8 Caracteres | Data | Data do pagamento (Data da disponibilidade do lote)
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

        //Posição 96 a 103 | 8 Caracteres | Data | Data da venda no formato ‘yyyymmdd’
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDaVenda;

        //Posição 104 a 109 | 6 Caracteres | Tempo | Horário da venda no formato ‘hhmmss’
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDaVenda;

        //Posição 110 a 129 | 20 Caracteres | Texto | Número da autorização da venda.
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        //Posição 130 a 149 | 20 Caracteres | Texto | Número NSU (Número Sequencial Único)
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        //Posição 150 a 199 | 50 Caracteres | Texto | Transaction Id da transação
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTid;

        //Posição 200 a 219 | 20 Caracteres | Texto | Número do terminal que realizou a venda
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        //Posição 220 a 223 | 4 Caracteres | Inteiro | Código do tipo de terminal utilizado
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoTerminal;

        //Posição 224 a 248 | 25 Caracteres | Texto | Cartão utilizado com os 4 primeiros e últimos dígitos. Sendo mascarado os demais, entre os dígitos que foram apresentados, por ‘X’
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDoCartao;

        //Posição 249 a 250 | 2 Caracteres | Inteiro | Número da parcela da venda
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeParcelas;

        //Posição 251 a 265 | 15 Caracteres | Decimal | Valor bruto da parcela, sem descontos ou acréscimos
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcelaOriginal;

        //Posição 266 a 280 | 15 Caracteres | Decimal | O valor da taxa aplicada na parcela
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaParcelaOriginal;

        //Posição 281 a 295 | 15 Caracteres | Decimal | Valor da comissão aplicada na venda. Este campo vem zerado para modalidade Débito
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissaoParcelaOriginal;

        //Posição 296 a 310 | 15 Caracteres | Decimal | Valor líquido da parcela. Este campo deve ser a diferença do valor bruto subtraído do valor da taxa e da comissão

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcelaOriginal;

        //Posição 311 a 318 | 8 Caracteres | Data | Data do pagamento da parcela
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataPagamento;

        //Posição 319 a 320 | 2 Caracteres | Inteiro | Número da parcela liquidada
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;
        //Posição 321 a 323 | 3 Caracteres | Inteiro | Código do banco em que ocorreu o pagamento da parcela
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        //Posição 324 a 328 | 5 Caracteres | Inteiro | Número da agência em que ocorreu o pagamento da parcela do lote
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        //Posição 329 a 342 | 14 Caracteres | Inteiro | Número da conta em que ocorreu o pagamento da parcela
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        //Posição 343 a 357 | 15 Caracteres | Decimal | O valor bruto da liquidação do evento
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoLiquidacao;
        //Posição 358 a 372 | 15 Caracteres | Decimal | O valor da comissão da liquidação do evento
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissaoLiquidacao;
        //Posição 373 a 387 | 15 Caracteres | Decimal | O valor líquido da liquidação do evento
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoLiquidacao;
        //Posição 388 a 402 | 15 Caracteres | Decimal | O Número único da venda da operadora
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdUnicoVendaOperadora;
        //Posição 403 a 417 | 15 Caracteres | Decimal | O Número único da venda Equals
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdUnicoVendaInternoEquals;
        //Posição 418 a 467 | 50 Caracteres | Decimal | O Número do lote ERP registrado na Equals
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLoteErp;
        //Posição 468 a 517 | 50 Caracteres | Decimal | O Número único da venda no ERP Registrado na equals
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroUnicoErp;
        //Posição 518 a 567 | 50 Caracteres | Decimal | O Número único do pagamento Equals
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroUnicoPagamento;
        //Posição 568 a 597 | 30 Caracteres | Decimal | O Identificador contábil venda no ERP
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string IdContabilVendaErp;
        //Posição 598 a 627 | 30 Caracteres | Decimal | O Identificador contábil do pagamento no ERP
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string IdContabilUnicoPagamento;
        //Posição 628 a 677 | 50 Caracteres | Decimal | O Número único da venda Equals
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroUnicoNegocio;
        //Posição 678 a 707 | 30 Caracteres | Texto | Informação adicional da cliente 1
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string InfoAdicional1;
        //Posição 708 a 737 | 30 Caracteres | Texto | Informação adicional da cliente 2
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string InfoAdicional2;
        //Posição 738 a 767 | 30 Caracteres | Texto | Informação adicional da cliente 3
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string InfoAdicional3;
        //Posição 768 a 787 | 20 Caracteres | Texto | O Nome do Adquirente
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NomeAdquirente;
        //Posição 788 a 807 | 20 Caracteres | Texto | A Descrição da Bandeira
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NemeDaBandeira;
        //Posição 808 a 1307 | 500 Caracteres | Texto | A Descrição do Produto
        [FieldFixedLength(500)]
        [FieldAlign(AlignMode.Left)]
        public string DescricaoDoProduto;
        /// <summary>
        /// FieldHidden keeps Sequencia out of the column layout, so it takes no characters from the
        /// line and stays at its default unless the caller assigns it after reading. Removing the
        /// attribute would make FileHelpers expect extra characters past position 1307.
        /// </summary>
        [FieldHidden()]
        public int Sequencia;
    }
}
