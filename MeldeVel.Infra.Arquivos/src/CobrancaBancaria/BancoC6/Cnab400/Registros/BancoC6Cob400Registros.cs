using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6.Cnab400.Registros
{
    #region Registro Tipo 0 – Header

    /// <summary>
    /// Layout of the remittance header record: 400 columns, with the sum of the field widths equal
    /// to 400. If a width changes, every later column moves.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoC6Cob400Header
    {
        /// <summary>
        /// 001.0001 Tipo de Registro
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// 002.0002 Identificação do tipo de operação
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>
        /// 003.0009 Indicação de remessa
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        /// <summary>
        /// 010.0011 Identificação do tipo de serviço
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        /// <summary>
        /// 012.0019 Comando de remessa
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>
        /// 020.0026 brancos
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// 027.0038 Código do Cedente
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        /// <summary>
        /// 039.0046 Brancos
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// 047.0076 Nome da empresa
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// 077.0079 Código do Banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// 080.0094 Brancos
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// 095.0100 Data de gravação
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// 101.0108 Brancos
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// 109.0120 Código da Conta Corrente processadora do recebimento
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCobrancaDireta;

        /// <summary>
        /// 121.0386 Brancos
        /// </summary>
        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// 387.0394 Número da remessa
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        /// <summary>
        /// 395.0400 Numero sequencial do registro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
    #endregion

    #region Registro Tipo 1 – Detalhe

    /// <summary>
    /// Layout of the type 1 remittance detail record. The widths sum to 400, so adding or resizing
    /// a field moves every column after it.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoC6Cob400Detalhe1
    {
        /// <summary>
        /// 001.0001 Tipo de registro
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// 002.0003 Tipo de inscrição da empresa
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoEmpresa;

        /// <summary>
        /// 004.0017 Número de inscrição do cedente (CPF/CNPJ)
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InscricaoDaEmpresa;

        /// <summary>
        /// 018.0029 Numero da conta de cobrança
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDeCobranca;

        /// <summary>
        /// 030.0037 Branco
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        /// <summary>
        /// 038.0062 Seu numero
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// 063.0074 Numero do título
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// 075.0082 Branco
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        /// <summary>
        /// 083.0085 ID Banco no Compe
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDoBanco;

        /// <summary>
        /// 086.0106 Brancos
        /// </summary>
        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        /// <summary>
        /// 107.0108 Código da Carteira
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDaCarteira;

        /// <summary>
        /// 109.0110 Código da Ocorrência na remessa
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Ocorrencia;

        /// <summary>
        /// 111.0120 Seu Número
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// 121.0126 Data de Vencimento do Título
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// 127.0139 Valor do Título
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>
        /// 140.0147 Brancos
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;

        /// <summary>
        /// 148.0149 Espécie de Documento
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        /// <summary>
        /// 150.0150 Aceite
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        /// <summary>
        /// 151.0156 Data de Emissão
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        /// <summary>
        /// 157.0158 Instrução 1
        /// 00 Ausência de instrução
        /// 10 Não proste
        /// 11 Proste
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao1;

        /// <summary>
        /// 159.0160 Instrução 2
        /// 01 cobrar multa após 2 dias úteis do vencimento
        /// 02 cobrar multa após 3 dias úteis do vencimento
        /// 03 cobrar multa após 4 dias úteis do vencimento
        /// 04 cobrar multa após 5 dias úteis do vencimento
        /// 05 cobrar multa após 10 dias úteis do vencimento
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao2;

        /// <summary>
        /// 161.0173 Valor de juros ao dia
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        /// <summary>
        /// 174.0179 Data limite para concessão de desconto
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        /// <summary>
        /// 180.0192 Valor de desconto bonificação por dia
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>
        /// 193.0198 Data de multa
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaMulta;

        /// <summary>
        /// 199.0205 Brancos
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>
        /// 206.0218 Valor do abatimento
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// 219.0220 Tipo de inscrição do sacado
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        /// <summary>
        /// 221.0234 Número de inscrição do sacado
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InscricaoPagador;

        /// <summary>
        /// 235.0274 Nome do sacado
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        /// <summary>
        /// 275.0314 Logradouro do sacado
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        /// <summary>
        /// 315.0326 Bairro do sacado
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;

        /// <summary>
        /// 327.0334 CEP do sacado
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// 335.0349 Cidade do sacado
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>
        /// 350.0351 Estado do sacado
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        /// <summary>
        /// 352.0381 Mensagem
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorMensagemCodigoCmc7;

        /// <summary>
        /// 382.0382 Tipo de multa
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoMulta;

        /// <summary>
        /// 383.0384 Percentual de multa
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualMulta;

        /// <summary>
        /// 385.0385 Branco
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos6;

        /// <summary>
        /// 386.0391 Data a partir da qual serão cobrados juros
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;

        /// <summary>
        /// 392.0393 Número de dias para encaminhar pré-protesto
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaCartorio;

        /// <summary>
        /// 394.0394 Branco
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos7;

        /// <summary>
        /// 395.0400 Numero sequencial do registro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }

    /// <summary>
    /// Abatimento SACADO (Chave NFe) - 154,2 colunas do campo 263.0396 – Preenchidas da forma apresentada aqui.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoC6Cob400Detalhe1444 : BancoC6Cob400Detalhe1
    {
        /// <summary>
        /// 263.0306 Chave NFe 
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;
    }

    /// <summary>
    /// Dados opcionais 398 colunas do campo 006.0396 – Preenchidas da forma apresentada aqui.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoC6Cob400Detalhe1Opcional : BancoC6Cob400Detalhe1
    {
        /// <summary>
        /// 006.0007 Tipo de inscrição do cedente
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string TipoInscricaoEmitente;

        /// <summary>
        /// 008.0021 Número de inscrição do cedente
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InscricaoEmitente;

        /// <summary>
        /// 022.0061 Razao social do cedente
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmitente;

        /// <summary>
        /// 062.0101 Endereço do cedente
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoEmitente;

        /// <summary>
        /// 102.0116 Cidade do cedente
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeEmitente;

        /// <summary>
        /// 117.0118 Estado do cedente
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfEmitente;

        /// <summary>
        /// 119.0126 CEP do cedente
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CepEmitente;

        /// <summary>
        /// 127.0246 Email do cedente
        /// </summary>
        [FieldFixedLength(120)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmailEmitente;

        /// <summary>
        /// 247.0252 Data limite para 2º desconto
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DataDoDesconto2;

        /// <summary>
        /// 253.0265 Valor/Percentual de 2º desconto por dia de antecipação
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ValorDoDesconto2;

        /// <summary>
        /// 266.0271 Data limite para 3º desconto
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DataDoDesconto3;

        /// <summary>
        /// 272.0284 Valor/Percentual de 3º desconto por dia de antecipação
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ValorDoDesconto3;

        /// <summary>
        /// 285.0285 Indicador de valor máximo/mínimo
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IndicaRecebDivergente;

        /// <summary>
        /// 286.0286 Indicador de valor máximo/mínimo – valor ou percentual
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IndicaRecebDivergenteValorOuPercentual;

        /// <summary>
        /// 287.0299 Valor/Percentual mínimo
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ValorOuPercentualMinimoReceb;

        /// <summary>
        /// 300.0312 Valor/Percentual máximo
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ValorOuPercentualMaximoReceb;

        /// <summary>
        /// 313.0313 Branco
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos8;

        /// <summary>
        /// 314.0315 Quantidade de recebimentos parciais
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string QuantidadeRecebParcial;
    }

    /// <summary>
    /// Layout of the type 2 record, which carries four 80-column free messages. The widths sum to
    /// 400.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoC6Cob400Detalhe2
    {
        /// <summary>
        /// 001.0001 Tipo de registro.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        /// <summary>
        /// 002.0081 Mensagem livre 1
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        /// <summary>
        /// 082.0161 Mensagem livre 2
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        /// <summary>
        /// 162.0241 Mensagem livre 3
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        /// <summary>
        /// 242.0321 Mensagem livre 4
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// 322.0365 Brancos
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// 366.0375 Seu numero - repete detalhe tipo 1
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// 376.0381 Data de vencimento
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimetno;

        /// <summary>
        /// 382.0394 Valor o título
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>
        /// 395.0400 Numero sequencial do arquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }

    #endregion

    #region Registro Trailer

    /// <summary>
    /// The trailer is "9", then blanks, then the sequence number, 400 columns in total. The return
    /// reader accepts any line starting with "9" as a trailer.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoC6Cob400Trailer
    {
        /// <summary>
        /// 001.0001 Tipo do Registro
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// 002.0394 Brancos
        /// </summary>
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// 395.0400 Numero seqüencial do arquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }

    #endregion
}
