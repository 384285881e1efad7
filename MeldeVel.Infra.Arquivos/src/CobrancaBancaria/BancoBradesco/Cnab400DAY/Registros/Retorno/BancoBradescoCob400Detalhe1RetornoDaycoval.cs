using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY.Registros.Retorno
{
    /// <summary>
    /// FileHelpers maps the public fields in declaration order, so the widths must add up to
    /// exactly 400 columns and no field may be reordered, added or removed without moving every
    /// later column. A line of another length or one with a malformed field fails the read instead
    /// of being skipped. Fields that carry dates or money as strings are passed through unparsed,
    /// so a blank or zero value there does not stop the read, while DataOcorrencia is parsed as a
    /// ddMMyy date and must hold a valid one.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1RetornoDaycoval
    {
        /// <summary>
        /// 1 POSIÇÃO	400-400	      1	9	2	1			
        /// Apenas constar o número 1. Assim sendo todos os registros do arquivo retorno serão identificados, não importando o tamanho do arquivo.
        /// TIPO-REGISTRO –1 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// 2 Posições 	1/2 		2 N 0 
        /// Valor = “01” ou “02” 
        /// “01” CPF “02” CGC/CNPJ 
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao = 0;

        /// <summary>
        /// 14 Posições 	3/16 		14 N 0 
        /// Número de inscrição da empresa: CNPJ ou CPF 
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// 20 Posições 	17/36 		20 X Brancos 
        /// Sem informação 
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// 25 Posições 	37/61 		25 X Brancos 
        /// Constante “Brancos”. 
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroControle;

        /// <summary>
        /// 11 Posições 	62/72 		11 X Nosso Número  
        /// Número de identificação do título dado pelo BANCO 
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// 9 Posições	73/81		  9	X
        /// Brancos
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// 3 Posições	82/84		  3  X Carteira 
        /// Número jurídico da carteira no Banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Carteira;

        /// <summary>
        /// 9 Posições 	85/93 		9 X NOSSO NUMERO (com dígito verificador)  
        /// NOSSO NUMERO – Número de identificação do título dado pelo BANCO (incluso DV) SEM PONTO, BARRA ou HIFEN(-).
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroComDv;

        /// <summary>
        /// 13 Posições 	94/106 		13 N NOSSO NUMERO 
        /// Ver obs.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroCorrespondente;

        /// <summary>
        /// 1 Posição 	107/107 		1 N CÓDIGO CARTEIRA  
        /// Indicador/Código de carteira TG: cobrança 
        /// tipo cobrador/Rápida/Eletrônica ou TC: cobrança tipo cliente 
        /// 
        /// 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        /// <summary>
        /// 2 Posições 	108/109 		2 N CÓDIGO DE OCORRÊNCIA  
        /// Veja quadro de composição 
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// 6 Posições 	110/115 		6 N DATA DA OCORRÊNCIA  
        /// Dia em que ocorreu a movimentação acima, informada no campo anterior 
        /// Campo desdobrado no layout retorno condensado 
        /// 
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        /// <summary>
        /// 10 Posições 	116/125 		10 X SEU NÚMERO  
        /// Número de Controle, igual ao informado no arquivo-remessa. Caso seu conteúdo tenha sido gerado pelo Bradesco o conteúdo será o NN.  
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// 8 Posições 	126/133 		8 N NOSSO NÚMERO no BANCO 
        /// Nosso número sem o primeiro dígito, sendo R+NN no caso do ABN 
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;

        /// <summary>
        /// 12 POSIÇÕES 	134/145 		12 X BRANCOS
        /// BRANCOS 
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// 6 POSIÇÕES 	146/151 		6 N VENCIMENTO DO TÍTULO 
        /// Formato DDMMAA.  
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// 13 POSIÇÕES 	152/164 		13 N VALOR DO TÍTULO 
        /// Duas casas decimais. Valor do título ocorrência 
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>
        /// 3 POSIÇÕES 	165/167 		3 N BANCO COBRADOR 
        /// Número do banco código de compensação (237) 
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// 5 POSIÇÕES 	168/172 		5 N AGÊNCIA COBRADORA 
        /// Nr. Agência do Cobrador 
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        /// <summary>
        /// 2 POSIÇÕES 	173/174 		2 N ESPÉCIE 
        /// Espécie do Título. 
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        /// <summary>
        /// 13 POSIÇÕES 	175/187 		13 N TARIFA DE COBRANÇA/OPERACIONAL 
        /// O uso do campo ficará condicionado a disponibilidade de cada sistema 
        /// centralizador. O retorno das informações do campo estará condicionado ao 
        /// campo 43-SRV (posição 106) do header do arquivo.  
        /// Duas casas decimais 
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        /// <summary>
        /// 26 POSIÇÕES 	188/213 		26 X BRANCOS 
        /// Deixar tal e qual como o Banco enviou no 
        /// arquivo-retorno. 
        /// </summary>
        [FieldFixedLength(26)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// 13 POSIÇÕES 	214/226 		13 N VALOR DO IOF 
        /// IOF devido sobre o título no caso de Nota.Nota Nota 
        /// de Seguro ou complemento de valor. Duas casas 
        /// decimais. 
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        /// <summary>
        /// 13 POSIÇÕES 	227/239 		13 N VALOR ABATIMENTO 
        /// Valor do abatimento concedido sobre o título. 
        /// Duas casas decimais. 
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// 13 POSIÇÕES 	240/252 		13 N VALOR DO DESCONTO CONCEDIDO  
        /// Valor do desconto concedido sobre o título. Duas 
        /// casas decimais. 
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>
        /// 13 POSIÇÕES 	253/265 		13 N VALOR PRINCIPAL 
        /// Valor principal recebido em pagamento. Duas casas 
        /// decimais. 
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPrincipal;

        /// <summary>
        /// 13 POSIÇÕES 	266/278 		13 N VALOR JUROS + MULTA 
        /// Valor de juros + multa recebido sobre o título. Duas 
        /// casas decimais. 
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;

        /// <summary>
        /// 13 POSIÇÕES 	279/291 		13 N VALOR OUTROS CRÉDITOS  
        /// Atribuir valor zero  
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        /// <summary>
        /// 84 POSIÇÕES 	292/375 		84 X BRANCOS 
        /// Deixar como o Banco enviou no arquivo-retorno  
        /// </summary>
        [FieldFixedLength(84)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// 1 POSIÇÃO 	376/376 		1 X CODIGO DA MOEDA 
        /// 2-Moeda Constante do cadastro do título ou REAL Igualmente ao enviado no arquivo-remessa  
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoMoeda;

        /// <summary>
        /// 8 POSIÇÕES 	377/384 		8 X BRANCOS 
        /// Responsabilidade/Retorno erro registro 
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string RetornoErro;

        /// <summary>
        /// 6 POSIÇÕES 	385/390 		6 N DATA DA GRAVAÇÃO 
        /// Período em que foi efetuado o crédito, formato 
        /// DDMMAA 
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataGravacao;

        /// <summary>
        /// 3 POSIÇÕES 	391/393 		3 X BRANCOS 
        /// Zeros 
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros3;

        /// <summary>
        /// 6 POSIÇÕES 	394/399 		6 N NÚMERO SEQÜENCIAL ÚNICO 
        /// Sempre a ultima posição do registro do arquivo será o número seqüencial que indica a quantidade de registros constantes no arquivo retorno. 
        /// NÚMERO SEQÜENCIAL ÚNICO 
        /// Deixar tal e qual como o Banco enviou no 
        /// arquivo-retorno 
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
