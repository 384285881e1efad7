using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240.Registros;

/// <summary>
/// Detail segment H, record type "3" with segment "H", 240 characters in declaration order. It
/// carries the second and third discounts, the fine, the rebate and two 40-character messages. The
/// discount dates and DataMulta are raw 8-character strings. The discount codes are nullable ints,
/// one digit each. All the values go through TwoDecimalsConverter at a width of 15. The first six
/// fields mirror segment G, so the lot number and movement code of this record should match the G
/// record it follows. The sequence number is still this record's own position within the lot.
/// </summary>
[FixedLengthRecord]
public class DdaSantanderSegmentoH
{
    /// <summary>
    /// Construtor
    /// </summary>
    public DdaSantanderSegmentoH()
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
    /// Posição 14 a 14 - Código do Segmento do Registro Detalhe H
    /// </summary>
    [FieldFixedLength(1)]
    public string CodigoDoSegmento = "H";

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
    /// Posição 18 a 18 - Tipo de Inscrição do Avalista/Sacador (1-CPF/2-CNPJ/3-PIS)
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public int TipoInscricaoSacadorAvalista;

    /// <summary>
    /// Posição 19 a 33 - Número de Inscrição Avalista/Sacador
    /// </summary>
    [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
    public string NumeroInscricaoSacadorAvalista;

    /// <summary>
    /// Posição 34 a 73 - Nome do Avalista/Sacador
    /// </summary>
    [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
    public string NomeSacadorAvalista;

    /// <summary>
    /// Posição 74 a 74 - Código do Desconto 2
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public int? Codigo2Desconto;

    /// <summary>
    /// Posição 75 a 82 - Data do Desconto 2
    /// </summary>
    [FieldFixedLength(8)]
    public string Data2Desconto;

    /// <summary>
    /// Posição 83 a 97 -  Valor do desconto 2
    /// </summary>
    [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal Valor2Desconto;

    /// <summary>
    /// Posição 98 a 98 - Código do Desconto 3
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public int? Codigo3Desconto;

    /// <summary>
    /// Posição 99 a 106 - Data do Desconto 3
    /// </summary>
    [FieldFixedLength(8)]
    public string Data3Desconto;

    /// <summary>
    /// Posição 107 a 121 - Valor do Desconto 3
    /// </summary>
    [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal Valor3Desconto;

    /// <summary>
    /// Posição 122 a 122 - Código da Multa
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public string CodigoMulta;

    /// <summary>
    /// Posição 123 a 130- Data da Multa
    /// </summary>
    [FieldFixedLength(8)]
    public string DataMulta;

    /// <summary>
    /// Posição 131 a 145 -  Valor ou Percentual a Ser Aplicado
    /// </summary>
    [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorMulta;

    /// <summary>
    /// Posição 146 a 160 - Valor do Abatimento 
    /// </summary>
    [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorAbatimento;

    /// <summary>
    /// Posição 161 a 200 - Mensagem para o Sacado
    /// </summary>
    [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
    public string Instrucao1;

    /// <summary>
    /// Posição 201 a 240  - De acordo com o Layout  
    /// </summary>
    [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
    public string Instrucao2;
}
