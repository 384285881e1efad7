using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY.Registros.Retorno
{
    /// <summary>
    /// Trailer record closing the return file. Counts and totals are kept as raw strings, not
    /// numbers, so zeros or blanks from the bank never fail parsing and any arithmetic on them must
    /// convert them first. The value fields have no decimal point, so a caller reading
    /// "000000012345" as money must treat the last two digits as cents, giving 123.45. Several
    /// count and value fields are aligned left with '0' padding, so a short value written back
    /// gains zeros on the right rather than the left. The field widths must keep summing to 400
    /// columns.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400TrailerRetornoDaycoval
    {
        /// <summary>
        /// 1 POSIÇÃO	400-400	      1	9	9	0	IDENTIFICAÇÃO DO REGISTRO
        /// Apenas constar o número 9
        /// TIPO-REGISTRO –9 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// 1 POSIÇÃO 	1 		1 9 2 1, 9 IDENTIFICAÇÃO DO REGISTRO 
        /// Indica o tipo de registro no arquivo retorno Constante “9”;
        /// 9 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao = 0;

        /// <summary>
        /// 2 POSIÇÕES 	2/3 		2 99 IDENTIFICAÇÃO DO TIPO DE SERVIÇO 
        /// Constante “02” 
        /// 99 
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico = 0;

        /// <summary>
        /// 3 POSIÇÕES 	4/6 		3 999 NÚMERO DO BANCO NA CÂMARA DE COMPENSAÇÃO 
        /// Constante “237” 
        /// 999 
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// 10 POSIÇÕES 	7/16 		10 BRANCOS 
        /// Espaços em brancos 
        /// BRANCOS 
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// 8 POSIÇÕES 	17/24 		8 99 QTDE DE T.C.S. 
        /// Quantidade de títulos cobrança simples 
        /// 99 
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaSimples;

        /// <summary>
        /// 14 POSIÇÕES 	25/38 		14 99 VALOR TOTAL DAS T.C.S.  
        /// Valor total de cobrança simples 
        /// 
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaSimples;

        /// <summary>
        /// 8 POSIÇÕES 	39/46 		8 AVISO BANCÁRIO 
        /// Constante zeros 
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario1;

        /// <summary>
        /// 10 POSIÇÕES 	47/56 		10 BRANCOS 
        /// Brancos 
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// 5 POSIÇÕES 	57/61 		5 99999 QTDE DE TÍTULOS EM COBRANÇA 
        /// Quantidade de transação do tipo 01-Entrada 
        /// 99999 
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeEntrada;

        /// <summary>
        /// 12 POSIÇÕES 	62/73 		12 VALOR TOTAL EM COB. 
        /// Constante zeros 
        /// 
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTituloEntrada;

        /// <summary>
        /// 12 POSIÇÕES 	74/85 		12 NÚMERO DE AVISO BANCÁRIO 
        /// Constante “000000” 
        /// 
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroLiquidacao;

        /// <summary>
        /// 5 POSIÇÕES 	86/90 		5 99999  QUANTIDADE DE AVISO BANCÁRIO 
        /// Quantidade de transação do tipo 06-Liquidação 
        /// 99999 
        /// 
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeLiquidacao;

        /// <summary>
        /// 12 POSIÇÕES 	91/102 		12 
        /// Valor total em liquidação 
        /// Preencher com zeros 
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroOcorrencia;

        /// <summary>
        /// 5 POSIÇÕES 	103/107 		5 99999 QUANTIDADE DE TÍTULOS BAIXADOS 
        /// Quantidade de transação do tipo 07-Baixa 
        /// 99999 
        /// 
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeBaixas;

        /// <summary>
        /// 12 POSIÇÕES 	108/119 		12 VALOR TOTAL DE TÍTULOS BAIXADOS 
        /// 
        /// 
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistroBaixa;

        /// <summary>
        /// 5 POSIÇÕES 	120/124 		5 99999 QUANTIDADE DE TÍTULOS LIQUIDADOS 
        /// Preencher com zeros 
        /// 99999 
        /// 
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloCancelado;

        /// <summary>
        /// 12 POSIÇÕES 	125/136 		12 
        /// Constante zeros 
        /// 
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosCancelados;

        /// <summary>
        /// 5 POSIÇÕES 	137/141 		5 99999 QUANTIDADE DE TÍTULOS ALTERADOS 
        /// Constante “00000” 
        /// 99999 
        /// 
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAlterado;

        ///<summary>
        /// 12 POSIÇÕES   142/153     12    99999999.99   VALOR TOTAL DE TÍTULOS ALTERADOS
        /// Constante “000000000,00
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAlterado;

        /// <summary>
        ///  5 POSIÇÕES   154/158    5     99999    QUANTIDADE DE TÍTULOS COM ABATIMENTO 
        /// Constante “00000” 
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAbatimento;

        /// <summary>
        ///  12 POSIÇÕES   159/170    12       99999999.99   VALOR TOTAL DOS TÍTULOS COM ABATIMENTO 
        /// Constante “000000000,00” 
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAbatimento;

        /// <summary>
        ///  5 POSIÇÕES   171/175    5	99999	  QUANTIDADE DE TÍTULOS COM INSTRUÇÃO DE PROTESTO
        /// Constante “00000” 
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloProtesto;

        /// <summary>
        ///  12 POSIÇÕES   176/187    12       99999999.99   VALOR TOTAL DOS TÍTULOS COM INSTRUÇÃO DE PROTESTO
        /// Constante “000000000,00” 
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosProtesto;

        /// <summary>
        ///  174 POSIÇÕES   188/361    174      X	    BRANCOS
        /// Constante “BRANCOS” 
        /// </summary>
        [FieldFixedLength(174)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        ///  15 POSIÇÕES    362/376    15       999999999999.99   VALOR TOTAL RATEIO CREDITO 
        /// Zeros 
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTitulosRateio;

        /// <summary>
        ///  8 POSIÇÕES    377/384    8        99999999   QUANTIDADE DE TÍTULOS RATEIO CREDITO
        /// Zeros 
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloRateio;

        /// <summary>
        ///  9 POSIÇÕES    385/393    9        X	     BRANCOS
        ///  Constante “Brancos” 
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>
        ///  6 POSIÇÕES    394/399    6        999999   NÚMERO SEQÜENCIAL DO REGISTRO
        /// Sempre 999.999 
        /// Sempre a ultima posição do registro do arquivo será o número seqüencial que indica a quantidade de registros constantes no arquivo retorno. 
        /// 9 
        /// NÚMERO SEQÜENCIAL ÚNICO 
        /// Deixar tal e qual como o Banco 
        /// enviou 
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
