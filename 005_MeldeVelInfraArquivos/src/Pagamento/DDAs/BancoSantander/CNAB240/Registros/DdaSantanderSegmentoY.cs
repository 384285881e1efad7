using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240.Registros;

/// <summary>
/// Detail segment Y, record type "3" with segment "Y", holding the payer's registration, name and
/// address. The postcode is split into a 5-character base and a 3-character suffix. These are
/// padded with blanks, not zeros, so a null value stays blank. The remaining text fields are
/// right-aligned with blanks. Positions 152 to 238 are filler so the line reaches 240 characters.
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
    /// Posição 8 a 12 - Número Sequencial do Registro
    /// </summary>
    [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
    public string NumeroDoRegistroNoLote;

    /// <summary>
    /// Posição 13 a 13 - Brancos ao Padrão FEBRABAN
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
    public string Brancos1;

    /// <summary>
    /// Posição 14 a 15 - Código ao Movimento Arquivo-Remessa:
    ///                   -  00 - Inclusão de Registro Detalhe Liberado
    ///                   -  06 - Alteração do Vencimento ou Substituição 
    /// </summary>
    [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
    public string CodigoDeMovimento;

    /// <summary>
    /// Posição 16 a 16 - Tipo de Inscrição do Sacado (1-CPF/2-CNPJ/3-PIS)
    /// </summary>
    [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
    public int TipoInscricaoSacado;

    /// <summary>
    /// Posição 17 a 31 - Número de Inscrição do Sacado
    /// </summary>
    [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
    public string NumeroInscricaoSacado;

    /// <summary>
    /// Posição 32 a 71 - Nome do Sacado
    /// </summary>
    [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
    public string NomeSacado;

    /// <summary>
    /// Posição 72 a 111 - Endereço do sacado 
    /// </summary>
    [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
    public string EnderecoSacado;

    /// <summary>
    /// Posição 112 a 126 - Bairro do Sacado
    /// </summary>
    [FieldFixedLength(15), FieldAlign(AlignMode.Right, ' ')]
    public string BairroSacado;

    /// <summary>
    /// Posição 127 a 131 - CEP do Sacado
    /// </summary>
    [FieldFixedLength(5), FieldAlign(AlignMode.Right, ' ')]
    public string CepSacado;

    /// <summary>
    /// Posição 132 a 134 - Sufixo do CEP do Sacado
    /// </summary>
    [FieldFixedLength(3), FieldAlign(AlignMode.Right, ' ')]
    public string SufixoCepSacado;

    /// <summary>
    /// Posição 135 a 149 - Cidade do Sacado
    /// </summary>
    [FieldFixedLength(15), FieldAlign(AlignMode.Right, ' ')]
    public string CidadeSacado;

    /// <summary>
    /// Posição 150 a 151 - Sigla do estado do Sacado
    /// </summary>
    [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')]
    public string UfSacado;

    /// <summary>
    /// Posição 152 a 238 - Brancos ao Padrão FEBRABAN
    /// </summary>
    [FieldFixedLength(87), FieldAlign(AlignMode.Right, ' ')]
    public string Brancos2;

    /// <summary>
    /// Posição 239 a 239 - Tipo Registro Detalhe Fixo 3
    /// </summary>
    [CampoObrigatorio]
    [FieldFixedLength(1)]
    public string TipoDeRegistro = "3";

    /// <summary>
    /// Posição 240 a 240 - Código do Segmento do Registro Detalhe Y
    /// </summary>
    [FieldFixedLength(1)]
    public string CodigoDoSegmento = "Y";

}
