using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO.Registros
{
    #region HEADER
    /// <summary>
    /// File header record; FileHelpers reads and writes the fields in declaration order, so the
    /// widths below add up to exactly 240 columns (3+4+1+8+1+15+15+25+30+30+10+1+8+6+6+3+74).
    /// Adding, removing or resizing a field shifts every later column.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240Header
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;// [3] 9(003) Código do Santander na Compensação "033" (Fixo).

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;// [4] 9(004) Controle “0000” (Fixo).

        /// <summary>
        /// Record type "0" marks the file header. The batch header uses "1" and the bill segments
        /// use "3", so this default must not be changed.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";// [1] 9(001) no header de lote "0" (Fixo).

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;// [8] X(008) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;// [1] 9(001)Tipo de Inscrição da Empresa.0 = Isento / Não Informado, 1 = CPF, 2 = CGC / CNPJ, 3 = PIS/PASEP, 9 = Outros (Fixo).

        /// <summary>
        /// The layout comment gives 9(014), but 15 columns are reserved. With zero padding on the
        /// left, a 14-digit CNPJ is written with one leading zero.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;// [15] 9(014) CPF ou CNPJ da Empresa, sem máscara.

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ParametroTransmissao;// [15] 9(015) Zeros (Fixo). 

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;// [25] X(025) Uso Exclusivo FEBRABAN - BRANCOS (Fixo).

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;// [30] X(030) Nome da empresa cliente do Santander.

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;// [30] X(030) Nome do Banco - Santander (Fixo).

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;// [10] X(010) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        /// <summary>
        /// This is an int rather than a string, so only a single digit fits here. 1 means
        /// remittance and 2 means return. A value of 10 or more does not fit the one-column width.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;// [1] 9(001) Código da Remessa "1" ou código do Retorno "2" (Fixo).
                                        // Na arquivo de retorno enviado pelo banco esse campo vem preenchido com “2” (informe de retorno).
                                        // No arquivo de remessa preencher com “1” (entenda-se arquivo de remessa).

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;// [8] 9(008) Data de geração do arquivo.Formato de data DDMMAAAA.

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;// [6] X(006) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;// [6] 9(006) Zeros - 000000  (Fixo).

        /// <summary>
        /// The file layout version defaults to "040". The batch header carries its own version
        /// ("030"), so the two values differ on purpose.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "040";// [3] 9(003) Versão do layout do arquivo “040” (Fixo).

        [FieldFixedLength(74)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;// [74] X(074) BRANCOS (Fixo).
    }

    /// <summary>
    /// Batch header record with record type "1". Its widths also add up to 240
    /// (3+4+1+1+2+2+3+1+1+15+20+15+5+30+40+40+8+8+41).
    /// </summary>
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240HeaderLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;// [3] 9(003) Código do Santander na Compensação “033” (Fixo).

        /// <summary>
        /// LoteDeServico must equal the value used in every segment of the same batch, numbered
        /// 0001, 0002 and so on. The file header uses 0000 instead.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;// [4] 9(004) Número sequencial de um, acrescido a cada lote de serviço do arquivo. Preencher com “0001” no primeiro lote, “0002” no segundo lote e assim sucessivamente.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";// [1] 9(001) “1” (Fixo).

        /// <summary>
        /// This field is marked X(001), but it uses zero padding. A one-character "R" fills the
        /// width, so no padding is ever applied.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;// [1] X(001) Tipo de Operação do lote “R” (Fixo).

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;// [2] 9(002) Tipo de Serviço “01” (Fixo).

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;// [2] X(002) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        /// <summary>
        /// The batch layout version defaults to "030". It sits in columns 14-16 of the 240-column
        /// batch header.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutLote = "030";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;// [1] X(001) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;// [1] 9(001) Tipo de Inscrição da Empresa. 0 = Isento / Não Informado, 1 = CPF, 2 = CGC / CNPJ, 3 = PIS/PASEP, 9 = Outros (Fixo).

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;// [15] 9(014) CPF ou CNPJ da Empresa, sem máscara, alinhado a direita em zeros à esquerda.

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;// [20] X(020) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ParametroTransmissao;// [15] 9(015) Zeros (Fixo). 

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;// [5] X(005) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;// [30] X(030) Nome da empresa cliente.

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;// [40] X(040) Mensagens a serem usadas a critério do cliente.

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;// [40] X(040) Mensagens a serem usadas a critério do cliente.

        /// <summary>
        /// The file sequence number goes here, right-aligned with zeros. For example, the 12th file
        /// is written as 00000012.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRemessa;// [8] 9(008) Número sequencial do arquivo, alinhado a direita em zeros à esquerda.

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;// [8] 9(008) Data de geração do arquivo.Formato de data DDMMAAAA.

        [FieldFixedLength(41)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;// [41] X(041) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).
    }
    #endregion

    #region BOLETO
    #region Segmento P
    /// <summary>
    /// Segment P carries the bill's core data: account, nosso número, due date, amount, interest,
    /// discount and protest. Its fields add up to 240 columns. Each field is written in the order
    /// declared here, starting with the segment letter and ending with record type "3".
    /// </summary>
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240SegmentoP
    {

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;// [3] 9(003) Código do Santander na Compensação “033” (Fixo).

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;// [4] 9(004) Número sequencial de um, acrescido a cada lote de serviço do arquivo. Preencher com 0001” no primeiro lote, 0002” no segundo lote e assim sucessivamente.

        /// <summary>
        /// Record type "3" is the first column of this record. Fields are written in declaration
        /// order, so the segment letter comes first and the record type comes last.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";// [1] 9(001) “3” (Fixo).

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;// [5] 9(005) Nº sequencial de registro do lote, alinhar a direita em zeros a esquerda.

        [FieldFixedLength(1)]
        public string Segmento = "P";// [1] X(001) (P) P (Fixo).

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;// [1] X(001) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        /// <summary>
        /// The movement code takes one of the keys from ObterAcoesDaRemessa, for example 01 for a
        /// new slip or 02 for a write-off request. The same code goes in segments P, Q, R and S of
        /// the same bill.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;// [2] 9(002) Código do Movimento, Código que informa a ação que será tomada. Para mais detalhes sobre o conteúdo deste campo verifique o Apêndice B do Manual – Códigos de Mov., código a ser tomado.

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;// [4] 9(004) “1s”

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaDigito;// [1] X(001) 1 s DV

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;// [9] 9(009) “1s”

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoContaCorrente;// [1] X(001)  Número da Conta Corrente DV da Conta do Cedente (Sem Traço)

        /// <summary>
        /// The account (9) and its check digit (1) make up 10 columns. When there is no account
        /// with the bank, all 10 are filled with zeros.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCobranca;// [9] X(009) “1s” - Agência do Sacado para débito da tarifa de cobrança através de débito em C/C.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoContaCobranca;// [1] X(001) DV da conta da C/C para débito da tarifa de cobrança. Não tendo conta com o banco preencher estas 10 posições com Zero.

        /// <summary>
        /// The inline comment says X(001), but 2 columns are reserved. Changing this width shifts
        /// NossoNumero and everything after it.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;// [2] X(001) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        /// <summary>
        /// NossoNumero is sent without its check digit. It is right-aligned in 13 zero-padded
        /// columns.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;// [13] 9(013) NOSSO NUMERO SEM DV para carteira 102.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string TipoCobranca; // [1] X(001) “4” Tipo de Cobrança JALRAVIO.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaDeCadastramento;// [1] 9(001) Forma de Cadastramento “7”(Fixo).

        /// <summary>
        /// This field takes TipoDocumentoBancoSantanderJalravio.Tradicional ("1") or Escritural ("2").
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string TipoDocumento;// [1] X(001) 2 – Tipo de Documento Escritural.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;// [1] X(001) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;// [1] X(001) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;// [15] X(015) Alinhado pela esquerda. Número que identifica o título na empresa.

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;// [8] 9(008) Data de vencimento do Título. Formato DDMMAAAA

        /// <summary>
        /// The picture is 9(013)V99, meaning 13 integer digits and 2 implied decimals with no
        /// separator. Under that picture, 1234.56 is written as 000000000123456.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;// [15] 9(013)V99 Valor nominal do Título.

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;// [4] 9(004) Numérico 0 = cobrança centralizada.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobrancaDac;// [1] 9(001) 0 = sem DAC para efetuar o cálculo.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;// [1] X(001) Uso Exclusivo FEBRABAN / CNAB. BRANCOS (Fixo). 

        /// <summary>
        /// The species code takes a key from ObterEspeciesDeDocumentos or
        /// ObterSiglaEspeciesDeDocumentos, as two digits.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;// [2] 9(002) Tipo da espécie do título. Verificar tabela abaixo.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;// [1] X(001) Sempre ”A”.

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;// [8] 9(008) Data da Emissão do Título. Formato da data DDMMAAAA

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoJuros;// [1] 9(001) Código do Juros “2” Mora/Dia.

        /// <summary>
        /// DataJuros is a string rather than a DateTime, so it can carry 00000000 when there is no
        /// date. A DateTime field could not hold that value.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;// [8] 9(008) Data do Juros DDMMAAAA

        /// <summary>
        /// JurosDia is a string with no converter, so the caller must supply the 15 digits,
        /// including 2 implied decimals, already formatted.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string JurosDia;// [15] 9(015) Juros Por dia 9(012)v99.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto1;// [1] X(001) 0 = sem Desconto.	

        /// <summary>
        /// DataDesconto1 is a string for the same reason: all zeros means no discount.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;// [8] 9(008) 0 s sem Desconto

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto1;// [15] 9(015) Valor de Desconto 1 Alinhado pela direita com zeros à esquerda. Se não tiver preencher com ZEROS.

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;// [15] 9(015) para cobrança com IOF - Alinhado pela direita, com zeros à esquerda.

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;// [15] 9(015) Valor do Abatimento Alinhado pela direita com zeros à esquerda. Se não tiver preencher com ZEROS.

        /// <summary>
        /// The inline comment says X(015), but 25 columns are reserved. The value is left-aligned
        /// and padded with spaces.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;// [25] X(015) Número designado pela empresa cliente para identificar o título. Alinhado pela esquerda com brancos à direita.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;// [1] 9(001) 1 = Protestar Dias Corridos, 2 = Protestar Dias Úteis, 3 = Não Protestar.

        /// <summary>
        /// The number of protest days is only meaningful when CodigoProtesto is 1 or 2.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;// [2] 9(002) Verificar Apêndice B - Só pode ser feito a partir de 5 dias úteis. Para mais detalhes sobre código e mensagem, verificar o Apêndice.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBaixaDevolucao;// [1] 9(001) Código da Baixa ou Devolução “1” = Baixar / devolver.

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaBaixaDevolucao;// [3] 9(003) “090” número de dias para baixa/devolução.

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda; // [2] 9(002) FIXO “09” - Real.

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoDoBanco;// [11] X(011) Uso Exclusivo do Banco (SOMENTE PREENCHER PARA CARTEIRA RÁPIDA CERTO). Em Outras modalidades e convênios enviar BRANCOS.
    }
    #endregion

    #region Segmento Q
    /// <summary>
    /// Segment Q carries the payer (sacado) and the guarantor (sacador/avalista). Its widths add up
    /// to 240 columns. LoteDeServico and SequencialRegistroLote follow on from the segment P of the
    /// same bill.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240SegmentoQ
    {

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;// [3] 9(003) Código do Santander na Compensação “033” (Fixo).

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;// [4] 9(004) Número sequencial de um, acrescido a cada lote de serviço do arquivo. Preencher com 0001” no primeiro lote, 0002” no segundo lote e assim sucessivamente.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";// [1] 9(001) “3” (Fixo).

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;// [5] 9(005) Nº sequencial de registro do lote, alinhar a direita em zeros a esquerda.

        [FieldFixedLength(1)]
        public string Segmento = "Q";// [1] X(001) Fixo "Q”.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;// [1] X(001) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;// [2] 9(002) Código do Movimento, Código que informa a ação que será tomada. Para mais detalhes sobre o conteúdo deste campo verifique o Apêndice B do Manual – Códigos de Mov., código a ser tomado.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;// [1] 9(001) Tipo de Inscrição do Sacado, 1 = CPF, 2 = CGC/ CNPJ.

        /// <summary>
        /// The payer's CPF (11 digits) or CNPJ (14 digits) is zero-filled on the left to 15
        /// columns. TipoInscricaoSacado tells which of the two it is.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;// [15] 9(015) CPF ou CNPJ do Sacado, alinhado a direita, com zeros à esquerda.

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;// [40] X(040) Nome do Sacado, alinhado à esquerda com branco à direita.

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacado;// [40] X(040) Endereço do Sacado, alinhado à esquerda com branco à direita.

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacado;// [15] X(015) Bairro do Sacado, alinhado à esquerda com branco à direita.

        /// <summary>
        /// The CEP is 8 digits: the 5-digit prefix followed by the 3-digit suffix, with no hyphen.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacado;// [8] 9(002) CEP do Sacado, alinhado a direita, com zeros à esquerda.

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;// [15] X(015) Cidade do Sacado, alinhado à esquerda com branco à direita.

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;// [2] X(002) Unidade da Federação (UF) Sacado, alinhado a direita, com branco à direita.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;// [1] 9(001) Tipo de Inscrição do Sacador 0 = Isento / Não informado, 1 = CPF, 2 = CGC/ CNPJ.

        /// <summary>
        /// The guarantor's CPF or CNPJ is right-aligned with zeros, so its digits end at the last
        /// column of the field. TipoInscricaoSacador 0 means no guarantor.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;// [15] 9(002) CPF ou CNPJ do Sacador – Avalista. Alinhado a esquerda com zeros à direita.

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;// [40] X(040) Nome do Sacador – Avalista, alinhado à esquerda com brancos à direita.

        /// <summary>
        /// IdentificadorCarne, SequencialParcela and QuantidadeParcela are all 000 when the bill is
        /// not part of a carnê.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificadorCarne;// [3] 9(003) 000 = Não é carnê.

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialParcela;// [3] 9(003) 000 = Não é carnê.

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeParcela;// [3] 9(003) 000 = Não é carnê.

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPlano;// [3] 9(003) 000 = sem plano.

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;// [19] X(019) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).
    }
    #endregion

    #region Segmento R
    /// <summary>
    /// Segment R carries the second discount, the fine (multa) and two client messages. Its widths
    /// add up to 240 columns (1+3+4+5+1+2+1+8+15+24+1+8+15+10+40+40+61+1).
    /// </summary>
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240SegmentoR
    {

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;// [3] 9(003) Código do Santander na Compensação “033” (Fixo).

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;// [4] 9(004) Número sequencial de um, acrescido a cada lote de serviço do arquivo. Preencher com 0001” no primeiro lote, 0002” no segundo lote e assim sucessivamente.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";// [1] 9(001) “3” (Fixo).

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;// [5] 9(005) Nº sequencial de registro do lote, alinhar a direita em zeros a esquerda.

        [FieldFixedLength(1)]
        public string Segmento = "R";// [1] X(001) Fixo "R”.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;// [1] X(001) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;// [2] 9(002) Código do Movimento, Código que informa a ação que será tomada. Para mais detalhes sobre o conteúdo deste campo verifique o Apêndice B do Manual – Códigos de Mov., código a ser tomado.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto2;// [1] 9(001) 0 = sem desconto.

        /// <summary>
        /// DataDesconto2 is a string so that 00000000 can stand for "no date".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;// [8] 9(008) 0 = sem data.

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;// [15] 9(015) Valor de Desconto 2. Alinhado pela direita com zeros à esquerda. Se não tiver preencher com ZEROS.

        [FieldFixedLength(24)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;// [24] X(024) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;// [1] 9(001) 0 = sem multa, 1 = com multa.

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;// [8] 9(008) 0 s sem multa.

        /// <summary>
        /// ValorMulta is a string without a converter, unlike ValorDesconto2. The caller must
        /// format its 15 digits itself.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorMulta;// [15] 9(015) Valor de Multa.

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;// [10] X(010) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;// [40] X(040) Uso Cliente.

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;// [40] X(040) Uso Cliente.

        [FieldFixedLength(61)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;// [61] X(061) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).
    }
    #endregion

    #region Segmento S
    /// <summary>
    /// Segment S carries one printed instruction line of 100 characters. Its widths add up to 240
    /// columns (1+3+4+5+1+2+1+2+1+100+119+1).
    /// </summary>
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240SegmentoS1
    {

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;// [3] 9(003) Código do Santander na Compensação “033” (Fixo).

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;// [4] 9(004) Número sequencial de um, acrescido a cada lote de serviço do arquivo. Preencher com 0001” no primeiro lote, 0002” no segundo lote e assim sucessivamente.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";// [1] 9(001) “3” (Fixo).

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;// [5] 9(005) Nº sequencial de registro do lote, alinhar a direita em zero

        [FieldFixedLength(1)]
        public string Segmento = "S";// [1] X(001) (S) S.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;// [1] X(001) Uso Exclusivo FEBRABAN / CNAB - BRANCOS (Fixo).

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;// [2] 9(002) Código do Movimento, Código que informa a ação que será tomada. Para mais detalhes sobre o conteúdo deste campo verifique o Apêndice B do Manual – Códigos de Mov., código a ser tomado.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;// [1] 9(001) Sempre = 3.

        /// <summary>
        /// This field numbers the line inside the instruction block, using two digits (01, 02, and
        /// so on).
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrLinhaImpressao;// [2] 9(002) Numero da linha de impressão dentro do bloco de instruções.

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MensagemParaReciboPagador;// [1] 9(001) 0 = sem mensagem, 1 = com mensagem para recibo do título.

        [FieldFixedLength(100)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem;// [100] X(100) Mensagem a ser impressa no campo destinado a Instruções, no bloqueto.

        [FieldFixedLength(119)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;// [119] X(119) BRANCOS.
    }
    #endregion
    #endregion
}
