using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240.Registros;

/// <summary>
/// Detail segment G, record type "3" with segment "G" at positions 8 and 14. The 240 positions
/// follow declaration order. Dates use ddMMyyyy, so 5 March 2024 is written as "05032024". An unset
/// DateTime field is formatted from DateTime.MinValue rather than left blank. The money fields go
/// through TwoDecimalsConverter, and QuantidadeMoeda goes through FiveDecimalsConverter, each 15
/// characters wide. Data1Desconto and DataLimiteProtesto are plain strings, so a caller can leave
/// them empty or zero-filled, which DateTime fields cannot be. Codigo1Desconto is int?, so it may
/// be absent. Valor is a preformatted 10-character string, separate from the decimal
/// ValorNominalTitulo, and nothing here keeps the two in step. NumeroBancoCamaraCompensadora is
/// padded with '0', so a null value is written as "000", not blanks. CodigoJurosMora and
/// CodigoProtesto are single characters. When CodigoProtesto is 1, NumeroDiaProtesto must carry a
/// value from 0 to 99 to fit its two digits.
/// </summary>
[FixedLengthRecord]
public class DdaSantanderSegmentoG
{
    /// <summary>
    /// Construtor
    /// </summary>
    public DdaSantanderSegmentoG()
    {
        
    }

    /// <summary>
    /// Posição 1 a 3 - Código do banco na compensação = 033 - Santander
    /// </summary>
    [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
    public string CodigoDoBanco;

    /// <summary>
    /// Posição 4 a 7 - Lote de serviço = 0000
    /// </summary>
    [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
    public string CodigoDoLote;

    /// <summary>
    /// Posição 8 a 8 - Tipo Registro Detalhe Fixo 3
    /// </summary>
    [CampoObrigatorio]
    [FieldFixedLength(1)]
    public string TipoDeRegistro = "3";

    /// <summary>
    /// Posição 9 a 13 - Número Sequencial do Registro
    /// </summary>
    [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
    public string NumeroDoRegistroNoLote;

    /// <summary>
    /// Posição 14 a 14 - Código do Segmento do Registro Detalhe G
    /// </summary>
    [FieldFixedLength(1)]
    public string CodigoDoSegmento = "G";

    /// <summary>
    /// Posição 15 a 15 - Brancos ao Padrão FEBRABAN
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
    public string Brancos1;

    /// <summary>
    /// Posição 16 a 17 - Código ao Movimento Arquivo-Remessa:
    ///                   -  00 - Inclusão de Registro Detalhe Liberado
    ///                   -  06 - Alteração do Vencimento ou Substituição 
    /// </summary>
    [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
    public string CodigoDeMovimento;

    /// <summary>
    /// Posição 18 a 20 - Número do Código do Banco na Câmara de Compensação 
    /// -                 Quando o Título for de Outro Banco. Caso se trate de 
    ///                   Registro Detalhe de Título do Próprio Banco (Sendo o 
    ///                   Código do Banco = 033), Ficará em Branco
    /// </summary>
    [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
    public string NumeroBancoCamaraCompensadora;

    /// <summary>
    /// Posição 21 a 21 - Código da Moeda (Fixo 9)
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public string CodigoMoedaCodigoBarras;

    /// <summary>
    /// Posição 22 a 22 - DAC do Código do Banco (Segmento J–Posição 18-20)
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public string Dac;

    /// <summary>
    /// Posição 23 a 26 - Fator de Vencimento do Código de Barras
    /// </summary>
    [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
    public string FatorVencimento;

    /// <summary>
    /// Posição 27 a 36 - Valor do Título ou Valor em Reais Para Moeda Variável 
    /// </summary>
    [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
    public string Valor;

    /// <summary>
    /// Posição 37 a 61 - Campo Livre de Uso Reservado à Cobrança
    /// </summary>
    [FieldFixedLength(25), FieldAlign(AlignMode.Right, ' ')]
    public string CampoLivre;

    /// <summary>
    /// Posição 62 a 62 - Tipo de Inscrição do Cedente
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public int TipoInscricaoCedente;

    /// <summary>
    /// Posição 63 a 77 - Número da Inscrição do Cedente + '0'
    /// </summary>
    [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
    public string NumeroInscricaoCedente;

    /// <summary>
    /// Posição 78 a 107 - Nome do Cedente (Sacador)
    /// </summary>
    [FieldFixedLength(30), FieldAlign(AlignMode.Right, ' ')]
    public string NomeCedente;

    /// <summary>
    /// Posição 108 a 115 - Data do Vencimento do Título 
    /// </summary>
    [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
    public DateTime DataVencimento;

    /// <summary>
    /// Posição 116 a 130 - Valor Nominal do Título
    /// </summary>
    [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorNominalTitulo;

    /// <summary>
    /// Posição 131 a 145 - Quantidade Moeda da Carteira Alavancada
    /// </summary>
    [FieldFixedLength(15), FieldConverter(typeof(FiveDecimalsConverter))]
    public decimal QuantidadeMoeda;

    /// <summary>
    /// 146 a 147 - Código da Moeda:
    ///             - 00 - Real 
    ///             - 01 - Outras Moedas
    /// </summary>
    [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
    public int CodigoMoeda;

    /// <summary>
    /// Posição 148 a 162 - Número da Nota Fiscal / Duplicata
    /// - Complemento do Número do Título na Empresa
    /// - Composto por Série de três Dígitos e Número da Nota Fiscal ou Duplicata com Oito Dígitos 
    /// </summary>
    [FieldFixedLength(15), FieldAlign(AlignMode.Right, ' ')]
    public string NumeroDocumentoCobranca;

    /// <summary>
    /// Posição 163 a 167 - Agência Cobradora
    /// </summary>
    [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
    public string AgenciaCobranca;

    /// <summary>
    /// 168 a 168 - Agência Cobradora Dígito 
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public string AgenciaCobrancaDigito;

    /// <summary>
    /// 169 a 178 - Praça de Cobrança
    /// </summary>
    [FieldFixedLength(10), FieldAlign(AlignMode.Right, ' ')]
    public string PracaCobranca;

    /// <summary>
    /// 179 a 179 - Carteira Cobrança
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public int CarteiraCobranca;

    /// <summary>
    /// Posição 180 a 181 - Espécie do Título 
    /// </summary>
    [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
    public int EspecieTitulo;

    /// <summary>
    /// Posição 182 a 189 - Data da Emissão de Título 
    /// </summary>
    [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
    public DateTime EmissaoTitulo;

    /// <summary>
    /// Posição 190 a 204 - Valor de Juros por Dia de Atraso (Mora) 
    /// </summary>
    [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal JurosDeMora;

    /// <summary>
    /// Posição 205 a 205 - Código do Desconto 
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public int? Codigo1Desconto;

    /// <summary>
    /// Posição 206 a 213 - Data do Desconto
    /// -                   Se Campo Código do Desconto = 1 (Valor Fixo até a Data Informada) ou Se Campo 
    /// -                   Código do Desconto = 4 – (Percentual e Valor por Antecipação dia Corrido Não Utilizar) 
    ///                     Para Preencher os Campos de 189 a 225 Utilizamos o Código 0 (Zeros)
    /// </summary>
    [FieldFixedLength(8)]
    public string Data1Desconto;

    /// <summary>
    /// Posição 214 a 228 - Valor Desconto 1
    ///                     Se Campo Código do Desconto = 2 (Percentual até a Data Informada) ou Se
    ///                     Se Campo Código do Desconto = 3 - (Percentual por Dia Util - Desconto Não
    /// </summary>
    [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal Valor1Desconto;

    /// <summary>
    /// Posição 229 a 229 - Código da Protesto
    ///                     Se conter 1 é necessário preencher dias de protesto em arquivo
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public int CodigoProtesto;

    /// <summary>
    /// Posição 230 a 231 - Número de Dias para Protesto
    /// </summary>
    [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
    public int NumeroDiaProtesto;

    /// <summary>
    /// Posição 232 a 239 - Data Limite Para Pagamento Antes de Vencimento 
    /// </summary>
    [FieldFixedLength(8)]
    public string DataLimiteProtesto;

    /// <summary>
    /// Posição 240 a 240 -  Código do Juros de Mora - Sempre 1 
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public string CodigoJurosMora;
}
