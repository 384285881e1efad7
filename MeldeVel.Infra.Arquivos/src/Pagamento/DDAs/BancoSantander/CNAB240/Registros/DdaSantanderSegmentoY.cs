using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240.Registros;

/// <summary>
/// Detail segment Y, record type "3" with segment "Y", holding the payer's registration, name and
/// address. The postcode is split into a 5-character base and a 3-character suffix. These are
/// padded with blanks, not zeros, so a null value stays blank. The remaining text fields are
/// right-aligned with blanks. Positions 154 to 240 are filler so the line reaches 240 characters.
/// </summary>
[FixedLengthRecord]
public class DdaSantanderSegmentoY
{
    /// <summary>
    /// Construtor
    /// </summary>
    public DdaSantanderSegmentoY()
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
    /// Posição 14 a 14 - Código do Segmento do Registro Detalhe Y
    /// </summary>
    [FieldFixedLength(1)]
    public string CodigoDoSegmento = "Y";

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
    /// Posição 18 a 18 - Tipo de Inscrição do Sacado (1-CPF/2-CNPJ/3-PIS)
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public int TipoInscricaoSacado;

    /// <summary>
    /// Posição 19 a 33 - Número de Inscrição do Sacado
    /// </summary>
    [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
    public string NumeroInscricaoSacado;

    /// <summary>
    /// Posição 34 a 73 - Nome do Sacado
    /// </summary>
    [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
    public string NomeSacado;

    /// <summary>
    /// Posição 74 a 113 - Endereço do sacado 
    /// </summary>
    [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
    public string EnderecoSacado;

    /// <summary>
    /// Posição 114 a 128 - Bairro do Sacado
    /// </summary>
    [FieldFixedLength(15), FieldAlign(AlignMode.Right, ' ')]
    public string BairroSacado;

    /// <summary>
    /// Posição 129 a 133 - CEP do Sacado
    /// </summary>
    [FieldFixedLength(5), FieldAlign(AlignMode.Right, ' ')]
    public string CepSacado;

    /// <summary>
    /// Posição 134 a 136 - Sufixo do CEP do Sacado
    /// </summary>
    [FieldFixedLength(3), FieldAlign(AlignMode.Right, ' ')]
    public string SufixoCepSacado;

    /// <summary>
    /// Posição 137 a 151 - Cidade do Sacado
    /// </summary>
    [FieldFixedLength(15), FieldAlign(AlignMode.Right, ' ')]
    public string CidadeSacado;

    /// <summary>
    /// Posição 152 a 153 - Sigla do estado do Sacado
    /// </summary>
    [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')]
    public string UfSacado;

    /// <summary>
    /// Posição 154 a 240 - Brancos ao Padrão FEBRABAN
    /// </summary>
    [FieldFixedLength(87), FieldAlign(AlignMode.Right, ' ')]
    public string Brancos2;

}
