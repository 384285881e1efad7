using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeShop.V16B
{
    /// <summary>
    /// One line of the adjustment (AJ) record. FileHelpers maps the fields in declaration order, so
    /// the widths add up to the record length: 2+15+12+8+2+12+8+6+1+8+1+1+3+30+11+11+11+3+6+11+6 =
    /// 168 characters. Reordering, inserting or resizing a field shifts every later column.
    /// DataTransacao and DataLancamento are parsed as yyyyMMdd dates, so a blank or invalid date
    /// makes the line fail to read. DataTransacaoOriginal stays a raw string. The three amounts go
    /// through Convert2Decimal over 11 characters, even though the field notes speak of 13 digits.
    /// </summary>
    [FixedLengthRecord]
    public class SoftwareExpressValeShopAjAjustesV16B
    {
        // AJ Registro de ajustes.
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string TipoDeRegistro;

        // Número do PV.
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;

        // Número NSU da transação original
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        // Data da transação original AAAAMMDD.
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacaoOriginal;

        // Número da parcela. Se for igual a 1 usar sempre com zeros.
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;

        // Número NSU do Ajuste
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuAjuste;

        // Data da Transação AAAAMMDD
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        // Hora da transação HHMMSS.
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        /* Tipo de Lançamento:
         Tipo de lançamento usados hoje são 1, 2, 3, 4, 5, 7
        */
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoLancamento;

        // Data do Lançamento
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataLancamento;

        /* Meio Captura
        1 - Manual
        2 - Mag Stripe
        3 - Código de Barras
        4 - Chip
        5 - Chip Contactless
        6 - Mag Stripe Contactless
        7 - Código QR (pix)
        */
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        /* Tipo do Ajuste
        1 - Débito
        2 - Crédito
        */
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoAjuste;

        // Código do Motivo de Ajuste.
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAjuste;

        // Texto Descritivo do Motivo de Ajuste.
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string DescricaoMotivoAjuste;

        // Valor bruto do ajuste, 11 inteiros e 2 decimais, total de 13 digitos a direita estará incluso o ponto decimal.
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoAjuste;

        // Valor do desconto do ajuste, 11 inteiros e 2 decimais, total de 13 digitos a direita estará incluso o ponto decimal.
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDescontoAjuste;

        // Valor líquido do ajuste, 11 inteiros e 2 decimais, total de 13 digitos a direita estará incluso o ponto decimal.
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAjuste;

        // Código do Banco
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // Código da Agência
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // Número da Conta do Estabelecimento
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left)]
        public string ContaCorrente;

        // Sequencial do Registro Inicia em 1 e é incrementat a cada registro
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
