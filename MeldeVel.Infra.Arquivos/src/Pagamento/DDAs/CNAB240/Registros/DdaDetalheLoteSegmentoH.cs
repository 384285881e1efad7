using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240.Registros
{    
    /// <summary>
    /// One Segment H detail line, which carries the guarantor (sacador avalista), the second and
    /// third discounts, the fine, the rebate and two free-text instructions. The written widths add
    /// up to 240 columns: the prefix of 17 (with the record type "3" in column 8 and the segment
    /// letter "H" in column 14), then 1+15+40 for the guarantor, then 1+8+15 twice for
    /// the discounts, then 1+8+15 for the fine, 15 for the rebate, 40+40 for the instructions.
    /// Sequencia is FieldHidden and takes no
    /// columns. Codigo2Desconto and Codigo3Desconto are nullable int fields of one column each, so
    /// any code they hold must be a single digit.
    /// </summary>
    [FixedLengthRecord()]
    public class DdaDetalheLoteSegmentoH
    {
        /// <summary>
        /// Código do banco
        /// </summary>
        /// <remarks>
        /// Código da carteira de cobrança ou número do banco na Câmara de Compensação.
        /// </remarks>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;
        /// <summary>
        /// Código do lote
        /// </summary>
        /// <remarks>
        /// Número seqüencial de lote do arquivo, que o identifica na mesma seqüência do arquivo.
        /// O primeiro lote é 0001, o segundo é 0002 etc. até o último lote.
        /// </remarks>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        /// <summary>
        /// Tipo de registro
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Número do registro no lote
        /// </summary>
        /// <remarks>
        /// Número seqüencial do registro dentro do lote, na mesma seqüência do arquivo.
        /// O primeiro registro de header de lote dentro do lote é 0001, o segundo 0002 etc. até o último registro do lote.        
        /// </remarks>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRegistroNoLote;
        /// <summary>
        /// Código do segmento
        /// </summary>
        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "H";

        /// <summary>
        /// Brancos
        /// </summary>
        /// <remarks>
        /// Brancos
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;
        /// <summary>
        /// Código de movimento
        /// </summary>
        /// <remarks>
        /// Valor Fixo = 00
        /// </remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeMovimento;
        /// <summary>
        /// Tipo de inscrição
        /// </summary>
        /// <remarks>
        /// Tipo de inscrição do sacador avalista (0= Isento / 1= CPF / 2= CNPJ ) relativo ao título.
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoSacadorAvalista;
        /// <summary>
        /// Número da inscrição
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacadorAvalista;
        /// <summary>
        /// Nome do sacado
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NomeSacadorAvalista;
        /// <summary>
        /// Código do desconto 2
        /// </summary>
        /// <remarks>
        /// Código do 2º Desconto indicado no (s) campo(s):
        /// - Novo Modelo (Remessa) = Desconto 2c - G053 (CyroNor)
        /// - Modelo Antigo (Carta de Correção) = Código de Desconto 2 (EBCDIC - 473 a 475) (ASCII - 467 a 469)
        /// 
        /// O Banco Bradesco aceita 3 códigos de descontos de até 8 dígitos
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int? Codigo2Desconto;
        /// <summary>
        /// Data do desconto 2
        /// </summary>
        /// <remarks>
        /// Data limite para concessão de Código do 2º Desconto ou Código Desconto gerado.
        /// Formato : DDMMAAAA
        /// </remarks>
        [FieldFixedLength(8)]
        public string Data2Desconto;
        /// <summary>
        /// Valor a ser concedido
        /// </summary>
        /// <remarks>
        /// Em percentual: transmitir o valor que a multiplicação do percentual a ser concedido pelo valor do título representa. Não deve fazer parte deste campo indicação de centavos.
        /// 
        /// Obs: Só no modelo antigo (CNAB 240).
        /// </remarks>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor2Desconto;
        /// <summary>
        /// Código do desconto 3
        /// </summary>
        /// <remarks>
        /// Código do 3º Desconto indicado no (s) campo(s):
        /// - Novo Modelo (Remessa) = Desconto 3c - G056 (CyroNor)
        /// - Modelo Antigo (Carta de Correção) = Código de Desconto 3 (EBCDIC - 884 a 886) (ASCII - 878 a 880)
        /// 
        /// O Banco Bradesco aceita 3 códigos de descontos de até 8 dígitos
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int? Codigo3Desconto;
        /// <summary>
        /// Data do desconto 3
        /// </summary>
        /// <remarks>
        /// Data limite para concessão de Código do 3º Desconto ou Código Desconto gerado.
        /// Formato : DDMMAAAA
        /// </remarks>
        [FieldFixedLength(8)]
        public string Data3Desconto;
        /// <summary>
        /// Valor a ser concedido
        /// </summary>
        /// <remarks>
        /// Em percentual: transmitir o valor que a multiplicação do percentual a ser concedido pelo valor do título representa. Não deve fazer parte deste campo indicação de centavos.
        /// 
        /// Obs: Só no modelo antigo (CNAB 240).
        /// </remarks>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor3Desconto;
        /// <summary>
        /// Código da multa
        /// </summary>
        /// <remarks>
        /// CYRONOR: Preencher a codificação onde: 0(ZERO) – Isento, 1(UM) – Em Percentual, 2(DOIS) Em valor
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;
        /// <summary>
        /// Data multa
        /// </summary>
        /// <remarks>
        /// Formato: DDMMAAAA
        /// Constatar a existência de valor no campo USO FREE ou campo W001 cobrar Multa com data base da multa, senão cobrar Multa com referência ao vencimento da parcela do título.
        /// </remarks>
        [FieldFixedLength(8)]
        public string DataMulta;
        /// <summary>
        /// Valor da multa
        /// </summary>
        /// <remarks>
        /// Valor a ser cobrado de multa em percentual ou moeda, de acordo com o campo W002 (multa).
        /// </remarks>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;
        /// <summary>
        /// Valor de abatimento
        /// </summary>
        /// <remarks>
        /// Diponível Arquivo de Pagamento e Arquivo de Vendas
        /// </remarks>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;
        /// <summary>
        /// Instrução 1
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Instrucao1;
        /// <summary>
        /// Instrução 2
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Instrucao2;
        /// <summary>
        /// Sequencia
        /// </summary>
        [FieldHidden]
        public int Sequencia;

    }
}
