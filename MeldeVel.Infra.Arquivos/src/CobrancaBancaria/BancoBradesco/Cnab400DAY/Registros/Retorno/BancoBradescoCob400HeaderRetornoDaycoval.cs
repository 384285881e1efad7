using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY.Registros.Retorno
{
    /// <summary>
    /// Header record, read from the same 400 columns as the detail line, so every field width is
    /// fixed by position. Operacao and TipoDeServico are ints, so their columns must be digits or
    /// the read fails. DataGeracao is parsed with ddMMyy, so a blank or invalid date in columns 94
    /// to 99 stops the header from loading. Densidade is read with zero padding although its text
    /// is a constant with letters, so the string is kept as found. The widths sum to 400, which
    /// must stay true after any edit.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400HeaderRetornoDaycoval
    {
        /// <summary>
        /// 1 POSIÇÃO 	400-400 	1 9 2 1, 0 IDENTIFICAÇÃO DO REGISTRO 
        /// Indica o tipo de registro no arquivo retorno, este campo esta sempre associado a opção 0 
        /// Constante “0 (zero)” 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// 1 POSIÇÃO 	1 		1 9 2 1 IDENTIFICAÇÃO DO REGISTRO O tipo de operação no arquivo retorno referente ao 
        /// percentual tarifado do débito excedente é sempre o 
        /// fixo 2 correspondente ao retorno 
        /// Preencher com "2" 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao = 0;

        /// <summary>
        /// 7 POSIÇÕES 	2/8 		7 X  IDENTIFICAÇÃO POR EXTENSO DO TIPO DE MOVIMENTO 
        /// Preencher com “RETORNO” 
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        /// <summary>
        /// 2 POSIÇÕES 	9/10 		2 9 IDENTIFICAÇÃO DO TIPO DE SERVIÇO 
        /// Preencher com “02” 
        /// 2 
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico = 0;

        /// <summary>
        /// 15 POSIÇÕES 	11/25 		15 X IDENTIFICAÇÃO POR EXTENSO DO TIPO DE SERVIÇO 
        /// Arquivo retorno apresenta as palavras ' COBRANCA' 
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>
        /// 20 POSIÇÕES 	26/45 		20 9 NÚMERO DE INSCRIÇÃO CORRETO 
        /// Preencher com os zeros. 
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        /// <summary>
        /// 30 POSIÇÕES 	46/75 		30 X NOME DA EMPRESA 
        /// Identificação da empresa cliente. 
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// 3 POSIÇÕES 	76/78 		3 9 NÚMERO DO BANCO NA CÂMARA DE COMPENÇÃO 
        /// Preencher com o número 237 
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// 15 POSIÇÕES 	79/93 		15 X NOME DO BANCO 
        /// Preencher com “BRADESCO” 
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// 6 POSIÇÕES 	94/99 		6 9 DATA DA GERAÇÃO 
        /// Data da geração do arquivo retorno 
        /// 
        /// Formato sempre DDMMAA 
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// 8 POSIÇÕES 	100/107 		8 X BRANCOS 
        /// Constante “011CFC00” 
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;

        /// <summary>
        /// 5 POSIÇÕES 	108/112 		5 X AVISO BANCÁRIO 
        /// Contem a constante 'AB003' 
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario;

        /// <summary>
        /// 266 POSIÇÕES 	113/378 		266 X BRANCOS 
        /// Deixar como enviado pelo Banco  
        /// </summary>
        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// 6 POSIÇÕES 	379/384 		6 9 BRANCOS/DATA CRÉDITO 
        /// Informado se existe, como default brancos. 
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        /// <summary>
        /// 9 POSIÇÕES 	385/393 		9 X BRANCOS 
        /// Constante “BRADESCO” 
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco2;

        /// <summary>
        /// 6 POSIÇÕES 	394/399 		6 9 NÚMERO SEQÜENCIAL DO REGISTRO 
        /// 
        /// Sempre 000.001 
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
